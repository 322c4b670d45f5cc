/*
 * Reads, displays, exports, writes back and saves to XML the settings of four kinds of meter
 * objects shown in a settings tree: push setup, MAC address setup, status words and event log
 * filter detail. For each kind, a Refresh method reads one attribute over the DLMS link and,
 * depending on the read type, rewrites the tree node's label and tooltip, adds rows through
 * SaveExportResult, or both. A Set method writes the value held in the node's Tag back to the
 * meter and builds a result message. CreateXmlElement and LoadXmlCreateTreeNode serialize the
 * object into a Function/Item element and rebuild the node from it. InitRefreshTreeNode strips
 * read values from labels so the next refresh starts from the bare attribute name.
 */
using BLL;
using DataExchange_PC;
using Melsazo.DLMS;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using OBISCodeControlLib;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region PushSetupClass

        /// <summary>
        /// Reads the single push setup attribute named in the child's label and returns whether
        /// that read succeeded. ReadType_onlyShow only updates the node, ReadType_onlyExport only
        /// writes export rows, and any other value does both. When issavetobin is set, the Set
        /// call's result replaces the read result. If the label matches none of the six attribute
        /// names, nothing is read and false is returned.
        /// </summary>
        public bool RefreshTreeNode_PushSetupClass(DLMSOperator dlmsOper, TreeNode child, PushSetupClass pushSetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
        {
            bool ret = false;

            // In export-only mode the node is left alone, so its Tag keeps whatever object it held
            // before. Set_PushSetupClass later casts this Tag to PushSetupClass, so the Tag must
            // hold that object for a write to work.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = pushSetupClass;
            }

            // The branch is chosen by substring, so both the bare name and a label already
            // carrying a read value (for example "Communication window    Count:3") match. This is
            // why InitRefreshTreeNode_PushSetupClass can reset labels without breaking the
            // dispatch.
            if (child.Text.Contains("Communication window"))
            {
                ret = pushSetupClass.ReadCommunicationWindow(dlmsOper);
                if (ret)
                {
                    string countText = string.Empty;
                    List<WindowElement> list = pushSetupClass.CommunicationWindow;
                    // A null list and an empty list both give "Count:0"; a list of three elements
                    // gives "Count:3".
                    if (list == null || list.Count == 0)
                    {
                        countText = "Count:0";
                    }
                    else
                    {
                        countText = "Count:" + list.Count.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Communication window    " + countText;
                        child.ToolTipText = GetToolTipText_WindowElement(child.Text, list);
                    }
                    // The export row splits label and count into separate entries after a leading
                    // empty entry, so the count lands in its own position of the row.
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]
                        {
                            "",
                            "Communication window    " ,
                            countText
                        });
                        // The current child.Text is passed on. In export-only mode the label has
                        // not been rewritten above and still holds its earlier text.
                        Export_WindowElement(child.Text, list);
                    }
                    // Runs only after a successful read, passing true to the setter.
                    // Set_PushSetupClass passes false for the same call; the effect of the flag is
                    // decided inside PushSetupClass.
                    if (issavetobin)
                    {
                        ret = pushSetupClass.SetCommunicationWindow(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Push object list"))
            {
                ret = pushSetupClass.ReadPushObjectList(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        // A null push object list is shown as count 0 instead of failing on Count.
                        child.Text = "Push object list:    Count:" + ((pushSetupClass.PushObjectList == null) ? "0" : pushSetupClass.PushObjectList.Count.ToString());
                        child.ToolTipText = GetToolTipText_CaptureObjects(child.Text, pushSetupClass.PushObjectList);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]
                        {
                            "",
                            "Push object list:    Count:" ,
                            (pushSetupClass.PushObjectList == null) ? "0" : pushSetupClass.PushObjectList.Count.ToString()
                        });
                        Export_CaptureObjects(pushSetupClass.PushObjectList);
                    }
                    if (issavetobin)
                    {
                        ret = pushSetupClass.SetPushObjectList(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Send destination and method"))
            {
                ret = pushSetupClass.ReadSendDestAndMeth(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        // The destination octet string goes through Global.OctetStringToString;
                        // service and message types are printed with their default ToString.
                        child.Text = "Send destination and method: " + string.Format("Service:{0}, Destination:{1}, Message:{2}", pushSetupClass.SendDestinationAndMethod.ServiceType, Global.OctetStringToString(pushSetupClass.SendDestinationAndMethod.Destination), pushSetupClass.SendDestinationAndMethod.MessageType);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Writes four rows: a header row, then one row each for service,
                        // destination and message, each placed one entry further right than the
                        // header's label.
                        SaveExportResult(new string[]
                        {
                            "",
                            "Send destination and method: "
                        });
                        SaveExportResult(new string[]
                        {
                            "",
                            "",
                            "Service:",
                            pushSetupClass.SendDestinationAndMethod.ServiceType.ToString()
                        });
                        SaveExportResult(new string[]
                        {
                            "",
                            "",
                            "Destination:",
                            Global.OctetStringToString(pushSetupClass.SendDestinationAndMethod.Destination)
                        });
                        SaveExportResult(new string[]
                        {
                            "",
                            "",
                            "Message:",
                            pushSetupClass.SendDestinationAndMethod.MessageType.ToString()
                        });
                    }
                    if (issavetobin)
                    {
                        ret = pushSetupClass.SetSendDestAndMeth(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Randomisation start interval"))
            {
                ret = pushSetupClass.ReadRandStartIntvl(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        // The interval, the repetition delay and the retry count below each follow
                        // the same pattern: read, then label "Name:value", then a two-entry export
                        // row, then the optional write.
                        child.Text = "Randomisation start interval:" + pushSetupClass.RandomisationStartInterval.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]
                        {
                            "",
                            "Randomisation start interval:" ,
                            pushSetupClass.RandomisationStartInterval.ToString()
                        });
                    }
                    if (issavetobin)
                    {
                        ret = pushSetupClass.SetRandStartIntvl(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Repetition delay"))
            {
                ret = pushSetupClass.ReadRepetitionDelay(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Repetition delay:" + pushSetupClass.RepetitionDelay.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]
                        {
                            "",
                            "Repetition delay:" ,
                            pushSetupClass.RepetitionDelay.ToString()
                        });
                    }
                    if (issavetobin)
                    {
                        ret = pushSetupClass.SetRepetitionDelay(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Number of retries"))
            {
                ret = pushSetupClass.ReadNumberOfRetries(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Number of retries:" + pushSetupClass.NumberOfRetries.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]
                        {
                            "",
                            "Number of retries:" ,
                            pushSetupClass.NumberOfRetries.ToString()
                        });
                    }
                    if (issavetobin)
                    {
                        ret = pushSetupClass.SetNumberOfRetries(dlmsOper, true);
                    }
                }
            }
            // Holds the result of the last step that ran: the read, or the write when issavetobin
            // was set and the read succeeded.
            return ret;
        }

        /// <summary>
        /// Writes one push setup attribute from the object in child.Tag and reports the outcome in
        /// msg as "Set &lt;name&gt; OK" or "Failed", followed by the value that was written. An
        /// unchecked child is skipped and counts as success with an empty msg. A bad cast or any
        /// exception thrown by a setter is caught and turned into a false result with the exception
        /// text.
        /// </summary>
        public bool Set_PushSetupClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            // Skipping unchecked children lets a batch run walk every node and treat only the
            // ticked ones as work.
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                // The Tag must be the PushSetupClass placed there by
                // RefreshTreeNode_PushSetupClass; any other type throws InvalidCastException,
                // which the catch below reports.
                PushSetupClass pushSetupClass = (PushSetupClass)child.Tag;
                if (pushSetupClass != null)
                {
                    if (child.Text.Contains("Communication window"))
                    {
                        // The message reuses the tooltip builder, so it lists the same window
                        // entries the user sees on the node.
                        ret = pushSetupClass.SetCommunicationWindow(dlmsOper, false);
                        List<WindowElement> list = pushSetupClass.CommunicationWindow;
                        msg = string.Concat(new string[]
                        {
                            "Set Communication window ",
                            ret ? "OK" : "Failed",
                            "\n  ",
                            GetToolTipText_WindowElement(child.Text, list)
                        });
                    }
                    else if (child.Text.Contains("Push object list"))
                    {
                        ret = pushSetupClass.SetPushObjectList(dlmsOper, false);
                        msg = "Set Push object list " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_CaptureObjects(child.Text, pushSetupClass.PushObjectList);
                    }
                    else if (child.Text.Contains("Send destination and method"))
                    {
                        ret = pushSetupClass.SetSendDestAndMeth(dlmsOper, false);
                        msg = "Set Send destination and method " + (ret ? "OK" : "Failed") + "\n  " + ("Send destination and method: " + string.Format("Service:{0}, Destination:{1}, Message:{2}", pushSetupClass.SendDestinationAndMethod.ServiceType, Global.OctetStringToString(pushSetupClass.SendDestinationAndMethod.Destination), pushSetupClass.SendDestinationAndMethod.MessageType));
                    }
                    else if (child.Text.Contains("Randomisation start interval"))
                    {
                        ret = pushSetupClass.SetRandStartIntvl(dlmsOper, false);
                        msg = "Set Randomisation start interval " + (ret ? "OK" : "Failed") + "\n  " + ("Randomisation start interval:" + pushSetupClass.RandomisationStartInterval.ToString());
                    }
                    else if (child.Text.Contains("Repetition delay"))
                    {
                        ret = pushSetupClass.SetRepetitionDelay(dlmsOper, false);
                        msg = "Set Repetition delay " + (ret ? "OK" : "Failed") + "\n  " + ("Repetition delay:" + pushSetupClass.RepetitionDelay.ToString());
                    }
                    else if (child.Text.Contains("Number of retries"))
                    {
                        ret = pushSetupClass.SetNumberOfRetries(dlmsOper, false);
                        msg = "Set Number of retries " + (ret ? "OK" : "Failed") + "\n  " + ("Number of retries:" + pushSetupClass.NumberOfRetries.ToString());
                    }
                }
                else
                {
                    ret = false;
                    msg = "Error:Class is null";
                }
            }
            catch (System.Exception ex)
            {
                // The message starts with a space, so it reads naturally when appended after other
                // text.
                msg = " Set failed: " + ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Turns a label such as "Repetition delay:30" back into "Repetition delay". Labels that
        /// match no attribute name are left unchanged.
        /// </summary>
        public void InitRefreshTreeNode_PushSetupClass(TreeNode child)
        {
            if (child.Text.Contains("Communication window"))
            {
                child.Text = "Communication window";
            }
            else if (child.Text.Contains("Push object list"))
            {
                child.Text = "Push object list";
            }

            else if (child.Text.Contains("Send destination and method"))
            {
                child.Text = "Send destination and method";
            }
            else if (child.Text.Contains("Randomisation start interval"))
            {
                child.Text = "Randomisation start interval";
            }
            else if (child.Text.Contains("Repetition delay"))
            {
                child.Text = "Repetition delay";
            }
            else if (child.Text.Contains("Number of retries"))
            {
                child.Text = "Number of retries";
            }
        }

        /// <summary>
        /// Builds a Function element for a push setup node, with an Item child that holds a checked
        /// flag per attribute and the XmlSerializer form of the PushSetupClass.
        /// LoadXmlCreateTreeNode-style readers expect exactly this Function/Item/object nesting.
        /// </summary>
        public XmlElement CreateXmlElement_PushSetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlElement = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlElement, treenode.Text, nodeclass.tItle, "PushSetupClass", treenode.Checked);
            PushSetupClass pushSetupClass = (PushSetupClass)nodeclass.baseClass;
            // A node with no attribute children gets only the bare Function element, with no Item
            // and no serialized object.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlElement2 = xmldoc.CreateElement("Item");
                // The Item's own flag mirrors the parent node's check state as "1" or "0".
                xmlElement2.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // Each call records the state of the child whose label contains the given
                // attribute name, using the same substring matching as the refresh and set
                // methods.
                SetAttribute(xmlElement2, treenode, "Communication window", "");
                SetAttribute(xmlElement2, treenode, "Push object list", "");
                SetAttribute(xmlElement2, treenode, "Send destination and method", "");
                SetAttribute(xmlElement2, treenode, "Randomisation start interval", "");
                SetAttribute(xmlElement2, treenode, "Repetition delay", "");
                SetAttribute(xmlElement2, treenode, "Number of retries", "");
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(PushSetupClass));
                    xmlSerializer.Serialize(memoryStream, pushSetupClass);
                    // The serializer's output is loaded into xmldoc itself, so any content xmldoc
                    // held before is replaced. Only the root it produces is attached here, which
                    // means the caller must not rely on xmldoc keeping earlier content. Bytes are
                    // decoded as UTF-8, the encoding the serializer wrote.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(memoryStream.ToArray()));
                    xmlElement2.AppendChild(xmldoc.DocumentElement);
                }
                xmlElement.AppendChild(xmlElement2);
            }
            return xmlElement;
        }
        #endregion
        #region MacAddressSetupClass
        /// <summary>
        /// Sets the node label and adds one child per attribute. The logical_name child is added
        /// only when Global.IsAllClassAttribute is set.
        /// </summary>
        public void CreateTreeNode_MacAddressSetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);
            if (Global.IsAllClassAttribute)
            {
                TreeNode treeNode = new TreeNode();
                treeNode.Text = "logical_name";
                // Children carry the MacAddressSetupClass itself rather than the NodeClass, which
                // is what Refresh and Set_MacAddressSetupClass cast their Tag to.
                treeNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(treeNode);
            }
            TreeNode treeNode2 = new TreeNode();
            treeNode2.Text = "MAC_address";
            treeNode2.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(treeNode2);
        }

        /// <summary>
        /// Rebuilds a MAC address setup node from a Function element written by
        /// CreateXmlElement_MacAddressSetupClass. Returns true on success. Any exception, such as a
        /// missing Name attribute or a child-less Function element, goes out to the caller.
        /// </summary>
        public bool LoadXmlCreateTreeNode_MacAddressSetupClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                // Layout expected: Function, then Item as its first child, then the serialized
                // object as Item's first child.
                XmlNode xmlnode2 = xmlnode.FirstChild;
                XmlNode xmlnode3 = xmlnode2.FirstChild;
                MacAddressSetupClass macAddressSetupClass = new MacAddressSetupClass();
                // Without a serialized object, the new default instance is used for the labels and
                // nodeclass.baseClass is not replaced.
                if (xmlnode3 != null)
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.LoadXml(xmlnode3.OuterXml);
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(MacAddressSetupClass));
                        xmlDocument.Save(memoryStream);
                        // Saving leaves the stream positioned at its end. Rewinding to 0 lets
                        // Deserialize read the saved document from its start.
                        memoryStream.Position = 0L;
                        macAddressSetupClass = (MacAddressSetupClass)xmlSerializer.Deserialize(memoryStream);
                        nodeclass.baseClass = macAddressSetupClass;
                    }
                }
                treenode.Tag = nodeclass;
                TreeNode treeNode = new TreeNode();
                treeNode.Text = "MAC_address";
                // The per-attribute flag stored in Item decides both the tick and whether the
                // label shows the saved value, for example "MAC_address:" followed by the MAC
                // value.
                bool isChecked = GetIsChecked_ByXml(xmlnode2, treeNode.Text);
                if (isChecked)
                {
                    treeNode.Text = treeNode.Text + ":" + macAddressSetupClass.MacAddress.ToString();
                }
                treeNode.Checked = isChecked;
                treeNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(treeNode);
                // Here logical_name is added after MAC_address, the reverse of the order
                // CreateTreeNode_MacAddressSetupClass uses.
                if (Global.IsAllClassAttribute)
                {
                    treeNode = new TreeNode();
                    treeNode.Text = "logical_name";
                    isChecked = GetIsChecked_ByXml(xmlnode2, treeNode.Text);
                    if (isChecked)
                    {
                        treeNode.Text = treeNode.Text + ":" + macAddressSetupClass.LogicalName;
                    }
                    treeNode.Checked = isChecked;
                    treeNode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(treeNode);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                // Rethrows so the caller sees the failure instead of getting false.
                throw ex;
            }
        }

        /// <summary>
        /// Reads the MAC address or the logical name for the child, depending on its label, and
        /// shows it, exports it or both, as set by readType. Unlike the push setup refresh, it
        /// takes no write-back option.
        /// </summary>
        public bool RefreshTreeNode_MacAddressSetupClass(DLMSOperator dlmsOper, TreeNode child, MacAddressSetupClass macAddressSetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool ret = false;

            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = macAddressSetupClass;
            }

            if (child.Text.Contains("MAC_address"))
            {
                ret = macAddressSetupClass.ReadMACAddress(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "MAC_address:" + macAddressSetupClass.MacAddress.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]
                        {
                            "",
                            "MAC_address:" ,
                            macAddressSetupClass.MacAddress.ToString()
                        });
                    }
                }
            }
            // This is a separate if rather than an else. The logical name is read only when
            // Global.IsAllClassAttribute is set, and a label matching neither name leaves ret
            // false.
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                ret = macAddressSetupClass.ReadLogicalName(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "logical_name:" + macAddressSetupClass.LogicalName.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]
                        {
                            "",
                            "logical_name:" ,
                            macAddressSetupClass.LogicalName.ToString()
                        });
                    }
                }
            }
            // Returns the outcome of the read that ran, or false when no read ran.
            return ret;
        }

        /// <summary>
        /// Writes the MAC address held in child.Tag when the child is checked, with the same skip,
        /// message and exception handling as Set_PushSetupClass.
        /// </summary>
        public bool Set_MacAddressSetupClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                MacAddressSetupClass macAddressSetupClass = (MacAddressSetupClass)child.Tag;
                if (macAddressSetupClass != null)
                {
                    // Only a MAC_address child leads to a write. For any other checked child, ret
                    // stays false and msg stays empty.
                    if (child.Text.Contains("MAC_address"))
                    {
                        ret = macAddressSetupClass.SetMACAddress(dlmsOper);
                        msg = "Set MAC_address " + (ret ? "OK" : "Failed") + "\n  " + ("MAC_address:" + macAddressSetupClass.MacAddress.ToString());
                    }
                }
                else
                {
                    ret = false;
                    msg = "Error:Class is null";
                }
            }
            catch (System.Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Strips read values from the logical_name and MAC_address labels. The logical_name label
        /// is reset only when all class attributes are shown.
        /// </summary>
        public void InitRefreshTreeNode_MacAddressSetupClass(TreeNode child)
        {
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                child.Text = "logical_name";
            }
            if (child.Text.Contains("MAC_address"))
            {
                child.Text = "MAC_address";
            }
        }

        /// <summary>
        /// Same Function/Item layout as the push setup export, recording logical_name only when
        /// Global.IsAllClassAttribute is set.
        /// </summary>
        public XmlElement CreateXmlElement_MacAddressSetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlElement = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlElement, treenode.Text, nodeclass.tItle, "MacAddressSetupClass", treenode.Checked);
            MacAddressSetupClass macAddressSetupClass = (MacAddressSetupClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlElement2 = xmldoc.CreateElement("Item");
                xmlElement2.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                if (Global.IsAllClassAttribute)
                {
                    SetAttribute(xmlElement2, treenode, "logical_name", "");
                }
                SetAttribute(xmlElement2, treenode, "MAC_address", "");
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(MacAddressSetupClass));
                    xmlSerializer.Serialize(memoryStream, macAddressSetupClass);
                    xmldoc.LoadXml(Encoding.UTF8.GetString(memoryStream.ToArray()));
                    xmlElement2.AppendChild(xmldoc.DocumentElement);
                }
                xmlElement.AppendChild(xmlElement2);
            }
            return xmlElement;
        }
        #endregion

        #region  StatusWordsClassEx   
        /// <summary>
        /// Reads the whole status word object behind a node whose Tag-side data is the NodeClass
        /// given here. An unchecked node gets its plain label back and counts as success without
        /// any read. A null object returns false with an empty msg, and a failed read returns false
        /// with "Read failed".
        /// </summary>
        public bool RefreshTreeNode_StatusWordsClassEx(DLMSOperator dlmsOper, TreeNode treenode, NodeClass nodeclass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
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
            // baseClass must be a StatusWordsClassEx or this cast throws; the method does not
            // catch that.
            StatusWordsClassEx gprsStateWordClass = (StatusWordsClassEx)nodeclass.baseClass;
            if (gprsStateWordClass != null)
            {
                if (gprsStateWordClass.Read(dlmsOper))
                {
                    msg = "Read Success";

                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        // The label becomes the node title, then "  :", then dataItemClass.Result.
                        // The tooltip then lists each flag on its own line.
                        treenode.Text = GetTreeNodeText(nodeclass) + "  :" + gprsStateWordClass.dataItemClass.Result;
                        treenode.ToolTipText = GetToolTipText_StatusWordsClassEx(treenode.Text, gprsStateWordClass);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // The summary row is followed by one export row per state word, written by
                        // Export_StatusWordsClassEx.
                        SaveExportResult(new string[]
                        {
                            "",
                            GetTreeNodeText(nodeclass) + "  :" ,
                            gprsStateWordClass.dataItemClass.Result
                        });
                        Export_StatusWordsClassEx(gprsStateWordClass);

                    }
                    return true;
                }
                msg = "Read failed";
                return false;
            }
            // Reached only when the node is checked but no status word object is attached.
            return false;
        }

        /// <summary>
        /// Writes the status word object attached to the node. Unlike the push setup children, this
        /// node's Tag holds the NodeClass, and the object is taken from its baseClass.
        /// </summary>
        public bool Set_StatusWordsClassEx(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                // A Tag that is not a NodeClass throws here, and the catch below reports it as a
                // failed set.
                NodeClass nodeclass = (NodeClass)child.Tag;
                StatusWordsClassEx gprsStateWordClass = (StatusWordsClassEx)nodeclass.baseClass;
                if (gprsStateWordClass != null)
                {
                    ret = gprsStateWordClass.Set(dlmsOper);
                    // The message names the node by its current label and appends the per-flag
                    // list from the tooltip builder.
                    msg = "Set " + child.Text + " " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_StatusWordsClassEx(child.Text, gprsStateWordClass);
                }
                else
                {
                    ret = false;
                    msg = "Error:Class is null";
                }
            }
            catch (System.Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds a status word node from its Function/Item/object XML. When Item has no child, a
        /// default object is shown and baseClass is left as it was.
        /// </summary>
        public bool LoadXmlCreateTreeNode_StatusWordsClassEx(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                // Takes the serialized object directly as the first child of the first child, as
                // written by CreateXmlElement_StatusWordsClassEx.
                XmlNode xmlnode2 = xmlnode.FirstChild.FirstChild;
                StatusWordsClassEx gprsStateWordClass = new StatusWordsClassEx();
                if (xmlnode2 != null)
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.LoadXml(xmlnode2.OuterXml);
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(StatusWordsClassEx));
                        xmlDocument.Save(memoryStream);
                        memoryStream.Position = 0L;
                        gprsStateWordClass = (StatusWordsClassEx)xmlSerializer.Deserialize(memoryStream);
                        nodeclass.baseClass = gprsStateWordClass;
                    }
                }
                treenode.Tag = nodeclass;
                // Replaces the label taken from the Name attribute with the node title plus the
                // stored Result, so the loaded node looks like one that has just been read.
                treenode.Text = GetTreeNodeText(nodeclass) + "  :" + gprsStateWordClass.dataItemClass.Result;
                treenode.ToolTipText = GetToolTipText_StatusWordsClassEx(treenode.Text, gprsStateWordClass);
                return true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Serializes the status word object under Function/Item. There is no per-attribute flag
        /// because the whole object is one item.
        /// </summary>
        public XmlElement CreateXmlElement_StatusWordsClassEx(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlElement = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlElement, treenode.Text, nodeclass.tItle, "StatusWordsClassEx", treenode.Checked);
            StatusWordsClassEx gprsStateWordClass = (StatusWordsClassEx)nodeclass.baseClass;
            // Unlike the push setup and MAC exports, the Item element is written whether or not
            // the node has children.
            XmlElement xmlElement2 = xmldoc.CreateElement("Item");
            xmlElement2.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
            using (MemoryStream memoryStream = new MemoryStream())
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(StatusWordsClassEx));
                xmlSerializer.Serialize(memoryStream, gprsStateWordClass);
                xmldoc.LoadXml(Encoding.UTF8.GetString(memoryStream.ToArray()));
                xmlElement2.AppendChild(xmldoc.DocumentElement);
            }
            xmlElement.AppendChild(xmlElement2);
            return xmlElement;
        }

        /// <summary>
        /// Builds a multi-line tooltip: the title, a "Details:" line, and then one line per state
        /// word when the object and its list exist. Otherwise only the two header lines are
        /// returned.
        /// </summary>
        private string GetToolTipText_StatusWordsClassEx(string title, StatusWordsClassEx gprsStateWordClass)
        {
            string toolTip = title + "\nDetails:\n";
            if (gprsStateWordClass != null && gprsStateWordClass != null && gprsStateWordClass.stateWordList != null)
            {
                foreach (StateWordRec stateWordRec in gprsStateWordClass.stateWordList)
                {
                    // A value of '1' prints "True" and any other character prints "False", each
                    // padded to eight characters. A word with value '0' gives "False   " followed
                    // by its name.
                    toolTip = toolTip + ((stateWordRec.Value == '1') ? "True" : "False").PadRight(8) + stateWordRec.Name + "\n";
                }
            }
            return toolTip;
        }
        /// <summary>
        /// Writes one export row per state word: two empty entries, then True or False using the
        /// same '1' rule as the tooltip, then the name. Nothing is written when the object or its
        /// list is null.
        /// </summary>
        private void Export_StatusWordsClassEx(StatusWordsClassEx gprsStateWordClass)
        {
            if (gprsStateWordClass != null && gprsStateWordClass != null && gprsStateWordClass.stateWordList != null)
            {
                foreach (StateWordRec stateWordRec in gprsStateWordClass.stateWordList)
                {
                    SaveExportResult(new string[]
                    {
                        "",
                        "",
                        ((stateWordRec.Value == '1') ? "True" : "False"),
                        stateWordRec.Name
                    });
                }
            }
        }
        #endregion

        #region   EventLogFilterDetailClass

        /// <summary>
        /// Reads the event log filter through the object's dataClass and copies two bit strings
        /// into the occur and sent flag arrays. As elsewhere, readType picks between display,
        /// export or both. An unchecked node just gets its plain label and returns true.
        /// </summary>
        public bool RefreshTreeNode_EventLogFilterDetailClass(DLMSOperator dlmsOper, TreeNode treenode, NodeClass nodeclass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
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
            EventLogFilterDetailClass eventLogFilterDetailClass = (EventLogFilterDetailClass)nodeclass.baseClass;
            // A null dataClass returns false with an empty msg, while a null
            // eventLogFilterDetailClass throws here.
            DataClass dataClass = eventLogFilterDetailClass.dataClass;
            if (dataClass != null)
            {
                if (dataClass.Get(dlmsOper))
                {
                    msg = "Read Success";
                    // The value read must be a List<string>; the first string holds the occur bits
                    // and the second the sent bits.
                    List<string> list = (List<string>)dataClass.Value;
                    // With fewer than two strings, no flags are updated and nothing is shown or
                    // exported, yet the method still reports "Read Success" and returns true.
                    if (list.Count > 1)
                    {
                        // Copies 256 positions, so both strings and both flag arrays need at least
                        // 256 entries, or an exception leaves this method. For example, an occur
                        // string starting "10" sets arrEvnetOccur[0] to '1' and arrEvnetOccur[1]
                        // to '0'.
                        for (int i = 0; i < 256; i++)
                        {
                            eventLogFilterDetailClass.arrEvnetOccur[i].Value = list[0].Substring(i, 1).ToCharArray()[0];
                            eventLogFilterDetailClass.arrEvnetSent[i].Value = list[1].Substring(i, 1).ToCharArray()[0];
                        }

                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        {
                            treenode.Text = GetTreeNodeText(nodeclass);
                            treenode.ToolTipText = GetToolTipText_EventLogFilterDetailClass_Normal(treenode.Text, eventLogFilterDetailClass.arrEvnetOccur, eventLogFilterDetailClass.arrEvnetSent);
                        }
                        // Export writes both raw bit strings as rows, then the per-bit breakdown
                        // from Export_EventLogFilterDetailClass_Normal.
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        {
                            SaveExportResult(new string[]
                            {
                               "",
                               GetTreeNodeText(nodeclass) + "  - Occur:",
                               list[0]
                            });

                            SaveExportResult(new string[]
                            {
                               "",
                               GetTreeNodeText(nodeclass) + "  - Sent:",
                               list[1]
                            });
                            Export_EventLogFilterDetailClass_Normal(eventLogFilterDetailClass.arrEvnetOccur, eventLogFilterDetailClass.arrEvnetSent);
                        }
                    }
                    // A successful Get returns true even when the list was too short to copy any
                    // flags.
                    return true;
                }
                msg = "Read failed";
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes the filter back by joining the current flag values into an occur string and a
        /// sent string, which reverses what the refresh does. The skip rule for unchecked nodes,
        /// the message format and the exception handling match the other Set methods.
        /// </summary>
        public bool Set_EventLogFilterDetailClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                NodeClass nodeclass = (NodeClass)child.Tag;
                EventLogFilterDetailClass eventLogFilterDetailClass = (EventLogFilterDetailClass)nodeclass.baseClass;
                // A new DataClass is built on the filter's OBIS code for this write, rather than
                // using the dataClass read by the refresh.
                DataClass dataClass = new DataClass(null, eventLogFilterDetailClass.OBIS);
                if (dataClass != null)
                {
                    List<string> list = new List<string>();
                    string occurBits = string.Empty;
                    string sentBits = string.Empty;
                    // Each flag contributes its character in array order. Flags '1', '0', '1' give
                    // "101".
                    foreach (StateWordRec stateWordRec in eventLogFilterDetailClass.arrEvnetOccur)
                    {
                        occurBits += stateWordRec.Value.ToString();
                    }
                    foreach (StateWordRec stateWordRec2 in eventLogFilterDetailClass.arrEvnetSent)
                    {
                        sentBits += stateWordRec2.Value.ToString();
                    }
                    list.Add(occurBits);
                    list.Add(sentBits);
                    // The list order (occur first, then sent) matches the order the refresh reads
                    // them back in.
                    ret = dataClass.SetEventLogFilter(dlmsOper, list);
                    msg = "Set " + child.Text + " " + (ret ? "OK" : "Failed") + "\n  " + GetToolTipText_EventLogFilterDetailClass_Normal(child.Text, eventLogFilterDetailClass.arrEvnetOccur, eventLogFilterDetailClass.arrEvnetSent);
                }
                else
                {
                    ret = false;
                    msg = "Error:Class is null";
                }
            }
            catch (System.Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds an event log filter node from its Function/Item/object XML. The tooltip is
        /// built from the deserialized flag arrays, or from a new default object's arrays when Item
        /// is empty.
        /// </summary>
        public bool LoadXmlCreateTreeNode_EventLogFilterDetailClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                // Takes the serialized object from the first child of Item, matching
                // CreateXmlElement_EventLogFilterDetailClass.
                XmlNode xmlnode2 = xmlnode.FirstChild.FirstChild;
                EventLogFilterDetailClass eventLogFilterDetailClass = new EventLogFilterDetailClass();
                if (xmlnode2 != null)
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.LoadXml(xmlnode2.OuterXml);
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(EventLogFilterDetailClass));
                        xmlDocument.Save(memoryStream);
                        memoryStream.Position = 0L;
                        eventLogFilterDetailClass = (EventLogFilterDetailClass)xmlSerializer.Deserialize(memoryStream);
                        nodeclass.baseClass = eventLogFilterDetailClass;
                    }
                }
                treenode.Tag = nodeclass;
                // The label from the Name attribute is replaced by the plain node title; no values
                // are added to the label.
                treenode.Text = GetTreeNodeText(nodeclass);
                treenode.ToolTipText = GetToolTipText_EventLogFilterDetailClass_Normal(treenode.Text, eventLogFilterDetailClass.arrEvnetOccur, eventLogFilterDetailClass.arrEvnetSent);
                return true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Serializes the whole filter object, both flag arrays included, under Function/Item,
        /// always writing the Item element.
        /// </summary>
        public XmlElement CreateXmlElement_EventLogFilterDetailClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlElement = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlElement, treenode.Text, nodeclass.tItle, "EventLogFilterDetailClass", treenode.Checked);
            EventLogFilterDetailClass eventLogFilterDetailClass = (EventLogFilterDetailClass)nodeclass.baseClass;
            XmlElement xmlElement2 = xmldoc.CreateElement("Item");
            xmlElement2.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
            using (MemoryStream memoryStream = new MemoryStream())
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(EventLogFilterDetailClass));
                xmlSerializer.Serialize(memoryStream, eventLogFilterDetailClass);
                xmldoc.LoadXml(Encoding.UTF8.GetString(memoryStream.ToArray()));
                xmlElement2.AppendChild(xmldoc.DocumentElement);
            }
            xmlElement.AppendChild(xmlElement2);
            return xmlElement;
        }

        /// <summary>
        /// Formats one line per flag, with its True/False state, its bit number and its name, under
        /// a "Details:" header.
        /// </summary>
        private string GetToolTipText_EventLogFilterDetailClass(string title, StateWordRec[] list)
        {
            string toolTip = title + "\nDetails:\n";
            foreach (StateWordRec stateWordRec in list)
            {
                // Value '0' on bit 12 gives "False   " followed by " Bit:12  " and "
                // Description:" and the name. The bit number is padded to four characters so the
                // descriptions line up.
                toolTip += string.Format("{0} Bit:{1}  Description:{2}\n", ((stateWordRec.Value == '1') ? "True" : "False").PadRight(8), stateWordRec.Bit.ToString().PadRight(4), stateWordRec.Name);
            }
            return toolTip;
        }

        /// <summary>
        /// Writes one export row per flag in the same text form as the tooltip lines.
        /// </summary>
        private void Export_EventLogFilterDetailClass(StateWordRec[] list)
        {
            foreach (StateWordRec stateWordRec in list)
            {
                // The third entry keeps the trailing newline from the format string, so each
                // exported cell text ends with a line break.
                SaveExportResult(new string[]
                {
                    "",
                    " ",
                    string.Format("{0} Bit:{1}  Description:{2}\n", ((stateWordRec.Value == '1') ? "True" : "False").PadRight(8), stateWordRec.Bit.ToString().PadRight(4), stateWordRec.Name)
                });
            }
        }
        #endregion   
    }
}

/*
 * Builds and maintains the configuration-tree branches for three meter objects:
 * MBusClientSetupClass, SAPAssignmentClass and RegisterActivationClass. For each object there are
 * up to six kinds of method. CreateTreeNode adds one child node per attribute label.
 * LoadXmlCreateTreeNode rebuilds the branch from a saved Function element. RefreshTreeNode reads
 * one attribute through a DLMSOperator and shows it, exports it or both. Set_ writes the in-memory
 * value back to the meter. InitRefreshTreeNode strips a shown value off a label, and
 * CreateXmlElement saves the branch. The attribute label strings act as keys shared by all of
 * these, because every dispatch tests child.Text.Contains(label). Each child node's Tag holds the
 * same object instance that Refresh fills and Set_ writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BLL;
using SmartSet.Forms;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {

        /// <summary>
        /// 创建树形节点MBusClientSetupClass
        /// </summary>
        public void CreateTreeNode_MBusClientSetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            // The cast requires nodeclass.baseClass to already hold an MBusClientSetupClass; any
            // other type throws InvalidCastException here, and nothing in this method catches it.
            MBusClientSetupClass tempclass = (MBusClientSetupClass)nodeclass.baseClass;
            treenode.Text = nodeclass.tItle + " - OBIS=" + Common.Common.Hex2OBISCode(tempclass.oBIS);

            #region bSubClassCheckBox
            // The seven label strings below are the keys that RefreshTreeNode, Set_,
            // InitRefreshTreeNode and the XML save and load match against, so renaming one label
            // means changing it in every one of those places.
            TreeNode childNode = new TreeNode();
            childNode.Text = "Capture period";
            // Every child gets the same baseClass instance as its Tag, so a read through one child
            // updates the object that the other children and the XML save see.
            childNode.Tag = (object)nodeclass.baseClass;
            treenode.Nodes.Add(childNode);

            childNode = new TreeNode();
            childNode.Text = "Primary address";
            childNode.Tag = (object)nodeclass.baseClass;
            treenode.Nodes.Add(childNode);

            childNode = new TreeNode();
            childNode.Text = "Identification number";
            childNode.Tag = (object)nodeclass.baseClass;
            treenode.Nodes.Add(childNode);

            childNode = new TreeNode();
            childNode.Text = "Manufacturer Id";
            childNode.Tag = (object)nodeclass.baseClass;
            treenode.Nodes.Add(childNode);

            childNode = new TreeNode();
            childNode.Text = "Device type";
            childNode.Tag = (object)nodeclass.baseClass;
            treenode.Nodes.Add(childNode);

            childNode = new TreeNode();
            childNode.Text = "Version";
            childNode.Tag = (object)nodeclass.baseClass;
            treenode.Nodes.Add(childNode);

            childNode = new TreeNode();
            childNode.Text = "Capture definition";
            childNode.Tag = (object)nodeclass.baseClass;
            treenode.Nodes.Add(childNode);
            #endregion
        }

        /// <summary>
        /// 加载XML文件创建树形节点MBusClientSetupClass
        /// </summary>
        public bool LoadXmlCreateTreeNode_MBusClientSetupClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // The saved element must carry a Name attribute; if it is missing,
                // Attributes["Name"] is null, the dereference throws, and the catch below rethrows
                // it.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                // Expected layout: the Function element's first child is the Item element holding
                // the per-label checked states, and the Item's first child is the serialized
                // object. If there is no first child, the next line throws.
                XmlNode childNode = xmlnode.FirstChild;
                XmlNode grandChildNode = childNode.FirstChild;
                MBusClientSetupClass tempclass = new MBusClientSetupClass();
                // With no serialized object, tempclass stays a freshly constructed default and
                // nodeclass.baseClass is not replaced. The child texts below then come from the
                // default instance, while the child Tags keep whatever baseClass already held.
                if (grandChildNode != null)
                {
                    using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                    {
                        XmlDocument xmldoc1 = new XmlDocument();
                        // The serialized fragment is reparsed into its own document so it can be
                        // saved to a stream with itself as the root element, which is the form
                        // XmlSerializer.Deserialize reads.
                        xmldoc1.LoadXml(grandChildNode.OuterXml);

                        System.Xml.Serialization.XmlSerializer serializer;
                        serializer = new System.Xml.Serialization.XmlSerializer(typeof(MBusClientSetupClass));
                        xmldoc1.Save(stream);
                        // Save leaves the stream positioned at its end; without rewinding,
                        // Deserialize would start reading at the end of the stream instead of at
                        // the XML.
                        stream.Position = 0;
                        tempclass = ((MBusClientSetupClass)(serializer.Deserialize(stream)));
                        nodeclass.baseClass = tempclass;
                    }
                }
                // The parent node's Tag holds the NodeClass wrapper, while each child's Tag holds
                // the inner baseClass object that Set_ casts directly.
                treenode.Tag = (object)nodeclass;

                #region ParentNode
                TreeNode grandChild = new TreeNode();
                grandChild.Text = "Capture period";
                // The checked state of each child is looked up on the Item element under the
                // child's label. Only a checked child shows its stored value; an unchecked child
                // keeps the bare label so that Refresh can fill it later.
                bool tempIsChecked = GetIsChecked_ByXml(childNode, grandChild.Text);
                if (tempIsChecked)
                {
                    // For example, a stored CapturePeriod of 900 gives the text "Capture
                    // period:900". The label stays at the front, so the Contains tests elsewhere
                    // still match it.
                    grandChild.Text = "Capture period:" + tempclass.CapturePeriod.ToString();
                }
                grandChild.Checked = tempIsChecked;
                grandChild.Tag = (object)nodeclass.baseClass;
                treenode.Nodes.Add(grandChild);

                grandChild = new TreeNode();
                grandChild.Text = "Primary address";
                tempIsChecked = GetIsChecked_ByXml(childNode, grandChild.Text);
                if (tempIsChecked)
                {
                    grandChild.Text = "Primary address:" + tempclass.PrimaryAddress.ToString();
                }
                grandChild.Checked = tempIsChecked;
                grandChild.Tag = (object)nodeclass.baseClass;
                treenode.Nodes.Add(grandChild);

                grandChild = new TreeNode();
                grandChild.Text = "Identification number";
                tempIsChecked = GetIsChecked_ByXml(childNode, grandChild.Text);
                if (tempIsChecked)
                {
                    grandChild.Text = "Identification number:" + tempclass.IdentificationNumber;
                }
                grandChild.Checked = tempIsChecked;
                grandChild.Tag = (object)nodeclass.baseClass;
                treenode.Nodes.Add(grandChild);

                grandChild = new TreeNode();
                grandChild.Text = "Manufacturer Id";
                tempIsChecked = GetIsChecked_ByXml(childNode, grandChild.Text);
                if (tempIsChecked)
                {
                    grandChild.Text = "Manufacturer Id:" + tempclass.ManufacturerId.ToString();
                }
                grandChild.Checked = tempIsChecked;
                grandChild.Tag = (object)nodeclass.baseClass;
                treenode.Nodes.Add(grandChild);

                grandChild = new TreeNode();
                grandChild.Text = "Device type";
                tempIsChecked = GetIsChecked_ByXml(childNode, grandChild.Text);
                if (tempIsChecked)
                {
                    grandChild.Text = "Device type:" + tempclass.DeviceType.ToString();
                }
                grandChild.Checked = tempIsChecked;
                grandChild.Tag = (object)nodeclass.baseClass;
                treenode.Nodes.Add(grandChild);

                grandChild = new TreeNode();
                grandChild.Text = "Version";
                tempIsChecked = GetIsChecked_ByXml(childNode, grandChild.Text);
                if (tempIsChecked)
                {
                    grandChild.Text = "Version:" + tempclass.Version.ToString();
                }
                grandChild.Checked = tempIsChecked;
                grandChild.Tag = (object)nodeclass.baseClass;
                treenode.Nodes.Add(grandChild);

                grandChild = new TreeNode();
                grandChild.Text = "Capture definition";
                tempIsChecked = GetIsChecked_ByXml(childNode, grandChild.Text);
                // Besides being checked, the list must be non-null and non-empty; a checked child
                // whose list is empty keeps the bare label while still being checked.
                if (tempIsChecked && tempclass.CaptureDefinition != null && tempclass.CaptureDefinition.Count != 0)
                {
                    string tempstr = string.Empty;
                    foreach (CaptureDefinitionElement e in tempclass.CaptureDefinition)
                    {
                        // Each element adds one segment, so two elements give "
                        // DataInformationBlock:x,ValueInformationBlock:y;
                        // DataInformationBlock:z,ValueInformationBlock:w;" with each element's two
                        // values in place of x, y, z and w.
                        tempstr += string.Format("  DataInformationBlock:{0},ValueInformationBlock:{1};", e.DataInformationBlock, e.ValueInformationBlock);
                    }
                    grandChild.Text = "Capture definition:  " + tempstr;
                }
                grandChild.Checked = tempIsChecked;
                grandChild.Tag = (object)nodeclass.baseClass;
                treenode.Nodes.Add(grandChild);
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                // Every failure is rethrown to the caller, so this method either returns true or
                // throws; it never returns false.
                throw ex;
            }

        }

        /// <summary>
        /// 刷新树形节点MBusClientSetupClass
        /// </summary>
        public bool RefreshTreeNode_MBusClientSetupClass(DLMSOperator dlmsOper, TreeNode child, MBusClientSetupClass mBusClientSetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // If child.Text contains none of the seven labels, no read is made and the method
            // returns false.
            bool res = false;

            // ReadType_onlyExport skips every tree-node update and ReadType_onlyShow skips the
            // export. Any other value of readType both updates the node and exports the result.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                // The child is re-tagged with the instance passed in, so a later Set_ on this node
                // writes the object that was just read.
                child.Tag = (object)mBusClientSetupClass;
            }

            // Contains is used rather than equality because after a successful read the text
            // carries a ":value" suffix. The labels are tested in this order and the first match
            // wins.
            if (child.Text.Contains("Capture period"))
            {
                // The Read call fills the matching property of the object through dlmsOper. On a
                // false result the node text and the export are both left untouched, and false is
                // returned.
                res = mBusClientSetupClass.ReadCapturePeriod(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Capture period:" + mBusClientSetupClass.CapturePeriod.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Each export row is three strings: an empty first entry, the label with
                        // its colon, and the value text.
                        SaveExportResult(new string[]{""
                            ,"Capture period:"
                            , mBusClientSetupClass.CapturePeriod.ToString()});
                    }
                }
            }
            else if (child.Text.Contains("Primary address"))
            {
                res = mBusClientSetupClass.ReadPrimaryAddress(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Primary address:" + mBusClientSetupClass.PrimaryAddress.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]{""
                            ,"Primary address:"
                            , mBusClientSetupClass.PrimaryAddress.ToString()});
                    }
                }
            }
            else if (child.Text.Contains("Identification number"))
            {
                res = mBusClientSetupClass.ReadIdentificationNumber(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Identification number:" + mBusClientSetupClass.IdentificationNumber.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]{""
                            ,"Identification number:"
                            , mBusClientSetupClass.IdentificationNumber.ToString()});
                    }
                }
            }
            else if (child.Text.Contains("Manufacturer Id"))
            {
                res = mBusClientSetupClass.ReadManufacturerId(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Manufacturer Id:" + mBusClientSetupClass.ManufacturerId.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]{""
                            ,"Manufacturer Id:"
                            , mBusClientSetupClass.ManufacturerId.ToString()});
                    }
                }
            }
            else if (child.Text.Contains("Device type"))
            {
                res = mBusClientSetupClass.ReadDeviceType(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Device type:" + mBusClientSetupClass.DeviceType.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]{""
                            ,"Device type:"
                            , mBusClientSetupClass.DeviceType.ToString()});
                    }
                }
            }
            else if (child.Text.Contains("Version"))
            {
                res = mBusClientSetupClass.ReadVersion(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Version:" + mBusClientSetupClass.Version.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]{""
                            ,"Version:"
                            , mBusClientSetupClass.Version.ToString()});
                    }
                }
            }
            else if (child.Text.Contains("Capture definition"))
            {
                res = mBusClientSetupClass.ReadCaptureDefinition(dlmsOper);
                // A read that succeeds with a null or empty list still returns true, but neither
                // the node text nor the export changes.
                if (res && mBusClientSetupClass.CaptureDefinition != null && mBusClientSetupClass.CaptureDefinition.Count != 0)
                {
                    string tempstr = string.Empty;
                    foreach (CaptureDefinitionElement e in mBusClientSetupClass.CaptureDefinition)
                    {
                        tempstr += string.Format("  DataInformationBlock:{0},ValueInformationBlock:{1};", e.DataInformationBlock, e.ValueInformationBlock);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Capture definition:  " + tempstr;
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]{""
                            ,"Capture definition:  "
                            , tempstr});
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// 设置MBusClientSetupClass
        /// </summary>
        public bool Set_MBusClientSetupClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool res = false;
            // msg is cleared first, so a skipped or fall-through path hands back an empty message
            // rather than the caller's previous text.
            msg = string.Empty;

            // An unchecked child counts as success: nothing is written to the meter and msg stays
            // empty.
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                // Tag must hold an MBusClientSetupClass. A Tag of another type throws
                // InvalidCastException, which the catch below turns into a "Set failed" message
                // with res false.
                MBusClientSetupClass myObj = (MBusClientSetupClass)(child.Tag);
                if (myObj != null)
                {
                    if (child.Text.Contains("Capture period"))
                    {
                        // Set writes whatever value the object currently holds in memory, whether
                        // it was loaded from XML or read earlier. The message is built whether the
                        // write succeeds or fails, for example "Set Capture period:900 OK\n
                        // Capture period:900" when the node already shows the value.
                        res = myObj.SetCapturePeriod(dlmsOper);
                        msg = @"Set " + child.Text + (res ? @" OK" : @" Failed") + "\n  " + @"Capture period:" + myObj.CapturePeriod.ToString();
                    }
                    else if (child.Text.Contains("Primary address"))
                    {
                        res = myObj.SetPrimaryAddress(dlmsOper);
                        msg = @"Set " + child.Text + (res ? @" OK" : @" Failed") + "\n  " + @"Primary address:" + myObj.PrimaryAddress.ToString();
                    }
                    else if (child.Text.Contains("Identification number"))
                    {
                        res = myObj.SetIdentificationNumber(dlmsOper);
                        msg = @"Set " + child.Text + (res ? @" OK" : @" Failed") + "\n  " + @"Identification number:" + myObj.IdentificationNumber.ToString();
                    }
                    else if (child.Text.Contains("Manufacturer Id"))
                    {
                        res = myObj.SetManufacturerId(dlmsOper);
                        msg = @"Set " + child.Text + (res ? @" OK" : @" Failed") + "\n  " + @"Manufacturer Id:" + myObj.ManufacturerId.ToString();
                    }
                    else if (child.Text.Contains("Device type"))
                    {
                        res = myObj.SetDeviceType(dlmsOper);
                        msg = @"Set " + child.Text + (res ? @" OK" : @" Failed") + "\n  " + @"Device type:" + myObj.DeviceType.ToString();
                    }
                    else if (child.Text.Contains("Version"))
                    {
                        res = myObj.SetVersion(dlmsOper);
                        msg = @"Set " + child.Text + (res ? @" OK" : @" Failed") + "\n  " + @"Version:" + myObj.Version.ToString();
                    }
                    else if (child.Text.Contains("Capture definition"))
                    {
                        res = myObj.SetCaptureDefinition(dlmsOper);
                        // The write itself is attempted even when the list is null or empty; only
                        // the message differs, ending in "Capture definition:  null" in that case.
                        if (myObj.CaptureDefinition != null && myObj.CaptureDefinition.Count != 0)
                        {
                            string tempstr = string.Empty;
                            foreach (CaptureDefinitionElement e in myObj.CaptureDefinition)
                            {
                                tempstr += string.Format("  DataInformationBlock:{0},ValueInformationBlock:{1};", e.DataInformationBlock, e.ValueInformationBlock);
                            }
                            msg = @"Set " + child.Text + (res ? @" OK" : @" Failed") + "\n  " + @"Capture definition:  " + tempstr;
                        }
                        else
                        {
                            msg = @"Set " + child.Text + (res ? @" OK" : @" Failed") + "\n  " + @"Capture definition:  null";
                        }
                    }
                }
                else
                {
                    // A null Tag makes no meter call and reports res false with an error message.
                    res = false;
                    msg = @"Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the cast or from the Set calls are caught here and reported in
                // msg; they are not rethrown, unlike in the load methods.
                msg = " Set failed: " + ex.Message;
                res = false;
            }

            return res;
        }

        /// <summary>
        /// 重置节点MBusClientSetupClass
        /// </summary>
        public void InitRefreshTreeNode_MBusClientSetupClass(TreeNode child)
        {
            // Restores a label to its bare form by dropping any ":value" suffix, so the next
            // Refresh starts from a plain label. Text that matches none of the labels is left
            // unchanged.
            if (child.Text.Contains("Capture period"))
            {
                child.Text = "Capture period";
            }
            else if (child.Text.Contains("Primary address"))
            {
                child.Text = "Primary address";
            }
            else if (child.Text.Contains("Identification number"))
            {
                child.Text = "Identification number";
            }
            else if (child.Text.Contains("Manufacturer Id"))
            {
                child.Text = "Manufacturer Id";
            }
            else if (child.Text.Contains("Device type"))
            {
                child.Text = "Device type";
            }
            else if (child.Text.Contains("Version"))
            {
                child.Text = "Version";
            }
            else if (child.Text.Contains("Capture definition"))
            {
                child.Text = "Capture definition";
            }
        }

        /// <summary>
        /// 保存树形节点MBusClientSetupClass至XML文件
        /// </summary>
        public XmlElement CreateXmlElement_MBusClientSetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // The Function element records the node text, the title, the type name
            // "MBusClientSetupClass" and the checked flag through SetAttributeNode.
            XmlElement functionNode = xmldoc.CreateElement("Function");
            SetAttributeNode(functionNode, treenode.Text, nodeclass.tItle, "MBusClientSetupClass", treenode.Checked);

            MBusClientSetupClass myclass = (MBusClientSetupClass)(nodeclass.baseClass);
            // The Item element and the serialized object are written only when the node has
            // children. A node with no children produces a bare Function element.
            if (treenode.Nodes!=null && treenode.Nodes.Count > 0)
            {
                XmlElement itemNode = xmldoc.CreateElement("Item");
                // Item's IsChecked mirrors the parent node. Each SetAttribute call below stores
                // the state for one child label, using the same strings that the load method
                // passes to GetIsChecked_ByXml.
                itemNode.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                SetAttribute(itemNode, treenode, "Capture period", "");
                SetAttribute(itemNode, treenode, "Primary address", "");
                SetAttribute(itemNode, treenode, "Identification number", "");
                SetAttribute(itemNode, treenode, "Manufacturer Id", "");
                SetAttribute(itemNode, treenode, "Device type", "");
                SetAttribute(itemNode, treenode, "Version", "");
                SetAttribute(itemNode, treenode, "Capture definition", "");

                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer serializer;
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(MBusClientSetupClass));
                    // The object serialized is nodeclass.baseClass, so the file holds whatever
                    // values that instance last received from a read or a load, not the text shown
                    // on the nodes.
                    serializer.Serialize(stream, myclass);
                    // The serializer output is decoded as UTF-8 and parsed through the same
                    // document that creates the elements, so the resulting root element belongs to
                    // that document and can be appended to the Item element.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(stream.ToArray()));
                    // AppendChild moves the parsed root out of the document's root position and
                    // under the Item element, because a node already in a tree is removed from its
                    // old place first.
                    itemNode.AppendChild(xmldoc.DocumentElement);
                }

                functionNode.AppendChild(itemNode);
            }


            // The caller receives the Function element and is responsible for attaching it to the
            // document.
            return functionNode;
        }


        /// <summary>
        /// 创建树形节点SAPAssignmentClass
        /// </summary>
        public void CreateTreeNode_SAPAssignmentClass(TreeNode treenode, NodeClass nodeclass)
        {
            // Unlike the M-Bus branch, whose text is built from the OBIS code, the node text here
            // comes from GetTreeNodeText.
            treenode.Text = GetTreeNodeText(nodeclass);

            #region bSubClassCheckBox
            TreeNode childNode = new TreeNode();
            // This single label is the key that the Refresh, reset, load and save methods for this
            // class all match on.
            childNode.Text = "SAP Assignment List";
            childNode.Tag = (object)nodeclass.baseClass;
            treenode.Nodes.Add(childNode);
            #endregion
        }

        /// <summary>
        /// 加载XML文件创建树形节点SAPAssignmentClass
        /// </summary>
        public bool LoadXmlCreateTreeNode_SAPAssignmentClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // The element must carry a Name attribute; if it is missing, the resulting
                // exception is rethrown to the caller.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode childNode = xmlnode.FirstChild;
                // The layout is the same as for the M-Bus branch: the Item element comes first,
                // followed by the serialized SAPAssignmentClass beneath it.
                XmlNode grandChildNode = childNode.FirstChild;
                SAPAssignmentClass tempclass = new SAPAssignmentClass();
                // With no serialized object, the text below is built from a default instance and
                // nodeclass.baseClass is left as it was.
                if (grandChildNode != null)
                {
                    using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                    {
                        XmlDocument xmldoc1 = new XmlDocument();
                        xmldoc1.LoadXml(grandChildNode.OuterXml);

                        System.Xml.Serialization.XmlSerializer serializer;
                        serializer = new System.Xml.Serialization.XmlSerializer(typeof(SAPAssignmentClass));
                        xmldoc1.Save(stream);
                        // The stream is rewound after Save so that Deserialize reads from the
                        // start.
                        stream.Position = 0;
                        tempclass = ((SAPAssignmentClass)(serializer.Deserialize(stream)));
                        nodeclass.baseClass = tempclass;
                    }
                }
                treenode.Tag = (object)nodeclass;

                #region ParentNode
                TreeNode grandChild = new TreeNode();
                grandChild.Text = "SAP Assignment List";
                bool tempIsChecked = GetIsChecked_ByXml(childNode, grandChild.Text);
                if (tempIsChecked)
                {
                    // For three entries the text becomes "SAP Assignment List:Count=3", while the
                    // tooltip holds the full per-entry table.
                    grandChild.Text = "SAP Assignment List:" + GetSAPAssignmentClassInfo(tempclass);
                    grandChild.ToolTipText = GetToolTipText_SAPAssignmentClass(tempclass);
                }
                grandChild.Checked = tempIsChecked;
                grandChild.Tag = (object)nodeclass.baseClass;
                treenode.Nodes.Add(grandChild);
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                // Failures are rethrown, so this method returns true or throws.
                throw ex;
            }

        }

        /// <summary>
        /// Builds the short count suffix used in the node text; a null list is reported as
        /// "Count=0", the same as an empty one.
        /// </summary>
        private string GetSAPAssignmentClassInfo(SAPAssignmentClass myClass)
        {
            string str = "";

            if (myClass.SAPAssignmentList == null || myClass.SAPAssignmentList.Count == 0)
            {
                str += @"Count=0";
            }
            else
            {
                str += @"Count=" + myClass.SAPAssignmentList.Count.ToString();
            }

            return str;
        }

        private string GetToolTipText_SAPAssignmentClass(SAPAssignmentClass myClass)
        {
            // The tooltip starts with a newline, then the label and count, then a header row and
            // one row per entry.
            string str = "\nSAP Assignment List:";

            if (myClass.SAPAssignmentList == null || myClass.SAPAssignmentList.Count == 0)
            {
                str += @"Count=0";
            }
            else
            {
                str += @"Count=" + myClass.SAPAssignmentList.Count.ToString() + "\n";
                // Column widths are 10 and 26 characters. PadRight only adds spaces and never
                // truncates, so a longer value pushes the next column to the right.
                str += "SAP".PadRight(10)
                    + @"logical_device_name".PadRight(26) + "\n";
                foreach (AssList al in myClass.SAPAssignmentList)
                {
                    // For example, an entry with SAP 1 starts with "1" followed by nine spaces,
                    // then the logical device name as converted by Global.OctetStringToString.
                    str += @"" + al.SAP.ToString().PadRight(10)
                        + Global.OctetStringToString(al.LogicalDeviceName).PadRight(26) + "\n";
                }
            }

            return str;
        }

        /// <summary>
        /// 刷新树形节点SAPAssignmentClass
        /// </summary>
        public bool RefreshTreeNode_SAPAssignmentClass(DLMSOperator dlmsOper, TreeNode child, SAPAssignmentClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // The method returns false when the text lacks the label or when the read fails.
            bool res = false;

            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                // The child is re-tagged with the object just passed in, unless the call only
                // exports.
                child.Tag = (object)myClass;
            }

            if (child.Text.Contains("SAP Assignment List"))
            {
                // ReadSAPAssignmentList fills SAPAssignmentList on myClass through dlmsOper; only
                // a true result changes the node or the export.
                res = myClass.ReadSAPAssignmentList(dlmsOper);
                if (res)
                {
                    string str = GetSAPAssignmentClassInfo(myClass);

                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "SAP Assignment List:" + str;
                        child.ToolTipText = GetToolTipText_SAPAssignmentClass(myClass);
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // The export carries the full tooltip table rather than just the count
                        // shown in the node text.
                        SaveExportResult(new string[]{""
                            ,"SAP Assignment List:"
                            , GetToolTipText_SAPAssignmentClass(myClass)});
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// 重置节点SAPAssignmentClass
        /// </summary>
        public void InitRefreshTreeNode_SAPAssignmentClass(TreeNode child)
        {
            // This drops the count suffix so that the next Refresh rewrites the text from the bare
            // label.
            if (child.Text.Contains("SAP Assignment List"))
            {
                child.Text = "SAP Assignment List";
            }
        }

        /// <summary>
        /// 保存树形节点SAPAssignmentClass至XML文件
        /// </summary>
        public XmlElement CreateXmlElement_SAPAssignmentClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement functionNode = xmldoc.CreateElement("Function");
            // The recorded type name here is "SAPAssignmentClass"; the structure otherwise matches
            // the M-Bus save.
            SetAttributeNode(functionNode, treenode.Text, nodeclass.tItle, "SAPAssignmentClass", treenode.Checked);

            SAPAssignmentClass myclass = (SAPAssignmentClass)(nodeclass.baseClass);
            // Item and the serialized object are written only when the node has children.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement itemNode = xmldoc.CreateElement("Item");
                itemNode.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // Only the one child label is recorded on the Item element.
                SetAttribute(itemNode, treenode, "SAP Assignment List", "");
   
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer serializer;
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(SAPAssignmentClass));
                    // The object serialized is the baseClass instance, so the file holds the
                    // values it last received from a read or a load.
                    serializer.Serialize(stream, myclass);
                    // LoadXml replaces the entire content of xmldoc with the serialized object.
                    // The next line then moves that root element under the Item element.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(stream.ToArray()));
                    itemNode.AppendChild(xmldoc.DocumentElement);
                }

                functionNode.AppendChild(itemNode);
            }


            return functionNode;
        }

        /// <summary>
        /// 创建树形节点RegisterActivationClass
        /// </summary>
        public void CreateTreeNode_RegisterActivationClass(TreeNode treenode, NodeClass nodeclass)
        {
            // This uses the same GetTreeNodeText naming as the SAP branch.
            treenode.Text = GetTreeNodeText(nodeclass);

            #region bSubClassCheckBox
            // There are three labels: Register_assignment, Mask_list and Active_mask. These exact
            // strings, underscores included, are what the Refresh and Set_ dispatch matches on.
            TreeNode childNode = new TreeNode();
            childNode.Text = "Register_assignment";
            childNode.Tag = (object)nodeclass.baseClass;
            treenode.Nodes.Add(childNode);

            childNode = new TreeNode();
            childNode.Text = "Mask_list";
            childNode.Tag = (object)nodeclass.baseClass;
            treenode.Nodes.Add(childNode);

            childNode = new TreeNode();
            childNode.Text = "Active_mask";
            childNode.Tag = (object)nodeclass.baseClass;
            treenode.Nodes.Add(childNode);
            #endregion
        }

        /// <summary>
        /// 加载XML文件创建树形节点RegisterActivationClass
        /// </summary>
        public bool LoadXmlCreateTreeNode_RegisterActivationClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // A missing Name attribute throws, and the exception is rethrown below.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode childNode = xmlnode.FirstChild;
                XmlNode grandChildNode = childNode.FirstChild;
                RegisterActivationClass tempclass = new RegisterActivationClass();
                // With no serialized object, the texts come from a default RegisterActivationClass
                // and nodeclass.baseClass is not replaced.
                if (grandChildNode != null)
                {
                    using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                    {
                        XmlDocument xmldoc1 = new XmlDocument();
                        xmldoc1.LoadXml(grandChildNode.OuterXml);

                        System.Xml.Serialization.XmlSerializer serializer;
                        serializer = new System.Xml.Serialization.XmlSerializer(typeof(RegisterActivationClass));
                        xmldoc1.Save(stream);
                        // The stream is rewound after Save so that Deserialize reads the whole
                        // document.
                        stream.Position = 0;
                        tempclass = ((RegisterActivationClass)(serializer.Deserialize(stream)));
                        nodeclass.baseClass = tempclass;
                    }
                }
                treenode.Tag = (object)nodeclass;

                #region ParentNode
                TreeNode grandChild = new TreeNode();
                grandChild.Text = "Register_assignment";
                bool tempIsChecked = GetIsChecked_ByXml(childNode, grandChild.Text);
                if (tempIsChecked)
                {
                    // The text built here starts with a newline before the label. Contains still
                    // finds the label, so Refresh and Set_ dispatch on it as usual.
                    grandChild.Text = GetText_RegisterActivationClass_RegisterAssignment(tempclass);
                    grandChild.ToolTipText = GetToolTipText_RegisterActivationClass_RegisterAssignment(tempclass);
                }
                grandChild.Checked = tempIsChecked;
                grandChild.Tag = (object)nodeclass.baseClass;
                treenode.Nodes.Add(grandChild);

                grandChild = new TreeNode();
                grandChild.Text = "Mask_list";
                tempIsChecked = GetIsChecked_ByXml(childNode, grandChild.Text);
                if (tempIsChecked)
                {
                    // This follows the same pattern as Register_assignment: a count in the node
                    // text and the full table in the tooltip.
                    grandChild.Text = GetText_RegisterActivationClass_MaskList(tempclass);
                    grandChild.ToolTipText = GetToolTipText_RegisterActivationClass_MaskList(tempclass);
                }
                grandChild.Checked = tempIsChecked;
                grandChild.Tag = (object)nodeclass.baseClass;
                treenode.Nodes.Add(grandChild);

                grandChild = new TreeNode();
                grandChild.Text = "Active_mask";
                tempIsChecked = GetIsChecked_ByXml(childNode, grandChild.Text);
                if (tempIsChecked)
                {
                    // Active_mask shows its value inline, converted through
                    // Global.OctetStringToString, with no tooltip.
                    grandChild.Text = "Active_mask:" + Global.OctetStringToString(tempclass.ActiveMask);
                }
                grandChild.Checked = tempIsChecked;
                grandChild.Tag = (object)nodeclass.baseClass;
                treenode.Nodes.Add(grandChild);
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                // Every failure is rethrown, so the method returns true or throws.
                throw ex;
            }

        }

        /// <summary>
        /// Produces a newline, the label and a count; for two assignments that is
        /// "\nRegister_assignment:Count=2". A null list counts as zero.
        /// </summary>
        private string GetText_RegisterActivationClass_RegisterAssignment(RegisterActivationClass myClass)
        {
            string str = "\nRegister_assignment:";

            if (myClass.RegisterAssignment == null || myClass.RegisterAssignment.Count == 0)
            {
                str += @"Count=0";
            }
            else
            {
                str += @"Count=" + myClass.RegisterAssignment.Count.ToString();
            }

            return str;
        }

        private string GetToolTipText_RegisterActivationClass_RegisterAssignment(RegisterActivationClass myClass)
        {
            // The tooltip lists one row per assigned object: the class id padded to 10 characters
            // and the logical name padded to 26.
            string str = "\nRegister_assignment:";

            if (myClass.RegisterAssignment == null || myClass.RegisterAssignment.Count == 0)
            {
                str += @"Count=0";
            }
            else
            {
                str += @"Count=" + myClass.RegisterAssignment.Count.ToString() + "\n";
                str += "Class_Id".PadRight(10)
                    + @"Logical_Name".PadRight(26) + "\n";
                foreach (ObjectDefinition od in myClass.RegisterAssignment)
                {
                    // The logical name is rendered by Common.Common.Hex2OBISCode, the same
                    // conversion the M-Bus node uses for its OBIS text.
                    str += @"" + od.ClassId.ToString().PadRight(10)
                        + Common.Common.Hex2OBISCode(od.LogicalName).PadRight(26) + "\n";
                }
            }

            return str;
        }

        /// <summary>
        /// Produces the count summary for the mask list, in the same layout as the
        /// register-assignment summary.
        /// </summary>
        private string GetText_RegisterActivationClass_MaskList(RegisterActivationClass myClass)
        {
            string str = "\nMask_list:";

            if (myClass.MaskList == null || myClass.MaskList.Count == 0)
            {
                str += @"Count=0";
            }
            else
            {
                str += @"Count=" + myClass.MaskList.Count.ToString();
            }

            return str;
        }

        /// <summary>
        /// Each tooltip row holds a mask name and its index list; the index list is formatted by
        /// GetIndexListString.
        /// </summary>
        private string GetToolTipText_RegisterActivationClass_MaskList(RegisterActivationClass myClass)
        {
            string str = "\nMask_list:";

            if (myClass.MaskList == null || myClass.MaskList.Count == 0)
            {
                str += @"Count=0";
            }
            else
            {
                str += @"Count=" + myClass.MaskList.Count.ToString() + "\n";
                str += "Mask_Name".PadRight(10)
                    + @"Index_List".PadRight(26) + "\n";
                foreach (RegisterActMask ram in myClass.MaskList)
                {
                    // A mask name longer than 10 characters is not cut, so its index list shifts
                    // right on that row.
                    str += @"" + Global.OctetStringToString(ram.MaskName).PadRight(10)
                        + GetIndexListString(ram.IndexList).PadRight(26) + "\n";
                }
            }

            return str;
        }

        /// <summary>
        /// 刷新树形节点RegisterActivationClass
        /// </summary>
        public bool RefreshTreeNode_RegisterActivationClass(DLMSOperator dlmsOper, TreeNode child, RegisterActivationClass registerActivationClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // The method returns false when the text contains none of the three labels or when the
            // read fails.
            bool res = false;

            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                // The child is re-tagged with the passed instance unless the call only exports, so
                // a later Set_ writes the object just read.
                child.Tag = (object)registerActivationClass;
            }

            // The labels are tested in this order and the first match wins; the summary text
            // written after a read still contains its label.
            if (child.Text.Contains("Register_assignment"))
            {
                res = registerActivationClass.ReadRegisterAssignment(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = GetText_RegisterActivationClass_RegisterAssignment(registerActivationClass);
                        child.ToolTipText = GetToolTipText_RegisterActivationClass_RegisterAssignment(registerActivationClass);
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // The two list attributes are exported through their own Export_ methods,
                        // not through a single three-string SaveExportResult row.
                        Export_RegisterActivationClass_RegisterAssignment(registerActivationClass);
                    }
                }
            }
            else if (child.Text.Contains("Mask_list"))
            {
                res = registerActivationClass.ReadMaskList(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = GetText_RegisterActivationClass_MaskList(registerActivationClass);
                        child.ToolTipText = GetToolTipText_RegisterActivationClass_MaskList(registerActivationClass);
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        Export_RegisterActivationClass_MaskList(registerActivationClass);
                    }
                }
            }
            else if (child.Text.Contains("Active_mask"))
            {
                // Active_mask is a single value, so it is shown and exported inline like the M-Bus
                // attributes.
                res = registerActivationClass.ReadActiveMask(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Active_mask:" + Global.OctetStringToString(registerActivationClass.ActiveMask);
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[]{""
                            ,"Active_mask:"
                            , Global.OctetStringToString(registerActivationClass.ActiveMask)});
                    }
                }
            }

            return res;
        }


        /// <summary>
        /// 设置RegisterActivationClass
        /// </summary>
        public bool Set_RegisterActivationClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool res = false;
            // msg is cleared, so an unchecked child or a null Tag leaves it empty.
            msg = string.Empty;

            if (child.Checked == false)
            {
                // An unchecked child is skipped and counts as success.
                return true;
            }
            try
            {
                // Tag must hold a RegisterActivationClass; a Tag of another type throws here, and
                // the catch reports it in msg.
                RegisterActivationClass myObj = (RegisterActivationClass)(child.Tag);
                // When Tag is null there is no else branch for that case, so the method returns
                // false with msg still empty.
                if (myObj != null)
                {
                    if (child.Text.Contains("Register_assignment"))
                    {
                        // Writes are made only when lstRight grants write access to attribute 2.
                        // In the DLMS/COSEM register activation class, attributes 2, 3 and 4 are
                        // register_assignment, mask_list and active_mask, matching the three
                        // branches here.
                        if (CheckWriteRight(myObj.lstRight, 2))
                        {
                            res = myObj.SetRegisterAssignment(dlmsOper);
                            msg = @"Set " + child.Text + (res ? @" OK" : @" Failed") + "\n  " + GetToolTipText_RegisterActivationClass_RegisterAssignment(myObj);
                        }
                        else
                        {
                            // An attribute without write access is skipped and reported as a
                            // success, so a batch run continues without counting it as a failure.
                            res = true;
                            msg = @"Skip Set Register_assignment,Only Read";
                        }
                    }
                    else if (child.Text.Contains("Mask_list"))
                    {
                        if (CheckWriteRight(myObj.lstRight, 3))
                        {
                            res = myObj.SetMaskList(dlmsOper);
                            msg = @"Set " + child.Text + (res ? @" OK" : @" Failed") + "\n  " + GetToolTipText_RegisterActivationClass_MaskList(myObj);
                        }
                        else
                        {
                            res = true;
                            msg = @"Skip Set MaskList,Only Read";
                        }
                    }
                    else if (child.Text.Contains("Active_mask"))
                    {
                        if (CheckWriteRight(myObj.lstRight, 4))
                        {
                            res = myObj.SetActiveMask(dlmsOper);
                            // The message appends the active mask as converted by
                            // Global.OctetStringToString, whatever the outcome of the write.
                            msg = @"Set " + child.Text + (res ? @" OK" : @" Failed") + "\n  Active_mask:" + Global.OctetStringToString(myObj.ActiveMask);
                        }
                        else
                        {
                            res = true;
                            msg = @"Skip Set ActiveMask,Only Read";
                        }
                    }
                    else
                    {
                        // This branch runs when Tag holds an object but child.Text matches none of
                        // the three labels; it returns false with this message.
                        res = false;
                        msg = @"Error:Class is null";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the cast, the rights check or the Set calls are reported in msg
                // and turn the result false.
                msg = " Set failed: " + ex.Message;
                res = false;
            }

            return res;
        }
    }
}

/*
 * Moves four kinds of meter objects between a Windows Forms TreeView, live reads over a
 * DLMSOperator, and batch-setting XML: PrimePlcApplicationIdentificationClass, DataListClass,
 * GSMDiagnosticV1Class and DataItem. Each kind has a matching set of methods. CreateTreeNode_
 * builds the child nodes, RefreshTreeNode_ reads one attribute chosen by the child's text and
 * shows it, exports it, or both. InitRefreshTreeNode_ strips shown values back to bare attribute
 * names, and CreateXmlElement_ and LoadXmlCreateTreeNode_ write and rebuild a "Function"/"Item"
 * XML pair around the XmlSerializer form of the object. The bare child texts are the shared keys
 * for all of this: refresh matching, XML attribute names and checked state all depend on them.
 * FillTreeView_ByLoadXml reads a whole batch file, plain or DES-encrypted, and rebuilds the tree
 * from its "BatchSetting" root.
 */
using BLL;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region PrimePlcApplicationIdentificationClass
        /// <summary>
        /// Reads the one attribute whose name appears in child.Text and returns that read's result.
        /// A child whose text matches no branch returns false without any read. readType picks the
        /// outputs: ReadType_onlyShow only updates the node, ReadType_onlyExport only calls
        /// SaveExportResult, and any other value does both.
        /// </summary>
        public bool RefreshTreeNode_PrimePlcApplicationIdentificationClass(DLMSOperator dlmsOper, TreeNode child, PrimePlcApplicationIdentificationClass primePlcApplicationIdentificationClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool bReUlt = false;
            // The node's Tag is repointed to the object being read only when the tree is updated,
            // so an export-only pass leaves the tree untouched.
            if (readType != Enum_ReadType.ReadType_onlyExport) { child.Tag = primePlcApplicationIdentificationClass; }

            // logical_name is handled only when Global.IsAllClassAttribute is true. With the flag
            // off, a "logical_name" child matches none of the later branches and the method
            // returns false.
            if (Global.IsAllClassAttribute == true && child.Text.Contains("logical_name"))
            {
                bReUlt = primePlcApplicationIdentificationClass.ReadLogicalName(dlmsOper);
                if (bReUlt == true)
                {
                    // The attribute name is written back as a prefix so a later Contains test and
                    // InitRefreshTreeNode_PrimePlcApplicationIdentificationClass still find the
                    // attribute after its value is shown.
                    if (readType != Enum_ReadType.ReadType_onlyExport) { child.Text = "logical_name:" + primePlcApplicationIdentificationClass.LogicalName; }
                    if (readType != Enum_ReadType.ReadType_onlyShow) { SaveExportResult("", "logical_name:", primePlcApplicationIdentificationClass.LogicalName); }
                }
            }
            else if (child.Text.Contains("firmware_version"))
            {
                bReUlt = primePlcApplicationIdentificationClass.ReadFirmwareVersion(dlmsOper);
                if (bReUlt == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport) { child.Text = "firmware_version:" + primePlcApplicationIdentificationClass.FirmwareVersion.ToString(); }
                    if (readType != Enum_ReadType.ReadType_onlyShow) { SaveExportResult("", "firmware_version:", primePlcApplicationIdentificationClass.FirmwareVersion.ToString()); }
                }
            }
            else if (child.Text.Contains("vendor_Id"))
            {
                bReUlt = primePlcApplicationIdentificationClass.ReadVendorId(dlmsOper);
                if (bReUlt == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport) { child.Text = "vendor_Id:" + primePlcApplicationIdentificationClass.VendorId.ToString(); }
                    if (readType != Enum_ReadType.ReadType_onlyShow) { SaveExportResult("", "vendor_Id:", primePlcApplicationIdentificationClass.VendorId.ToString()); }
                }
            }
            else if (child.Text.Contains("product_Id"))
            {
                bReUlt = primePlcApplicationIdentificationClass.ReadProductId(dlmsOper);
                if (bReUlt == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport) { child.Text = "product_Id:" + primePlcApplicationIdentificationClass.ProductId.ToString(); }
                    if (readType != Enum_ReadType.ReadType_onlyShow) { SaveExportResult("", "product_Id:", primePlcApplicationIdentificationClass.ProductId.ToString()); }
                }
            }

            // Stays false when no branch matched or the read failed, and in both cases the node
            // text is left as it was.
            return bReUlt;
        }

        /// <summary>
        /// Cuts a refreshed child text such as "vendor_Id:12" back to "vendor_Id", so old values
        /// vanish before a new read and the Contains tests in the refresh method keep matching.
        /// </summary>
        public void InitRefreshTreeNode_PrimePlcApplicationIdentificationClass(TreeNode child)
        {
            if (child.Text.Contains("firmware_version"))
            {
                child.Text = "firmware_version";
            }
            else if (Global.IsAllClassAttribute == true && child.Text.Contains("logical_name"))
            {
                child.Text = "logical_name";
            }
            else if (child.Text.Contains("vendor_Id"))
            {
                child.Text = "vendor_Id";
            }
            else if (child.Text.Contains("product_Id"))
            {
                child.Text = "product_Id";
            }
        }

        /// <summary>
        /// Builds a "Function" element for the parent node. When the node has children, it adds one
        /// "Item" child that carries per-attribute entries and the XmlSerializer form of the
        /// object.
        /// </summary>
        public XmlElement CreateXmlElement_PrimePlcApplicationIdentificationClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement FunElement = xmldoc.CreateElement("Function");
            // Writes the node text, the NodeClass title, the type name used to pick the loader,
            // and the checked state onto the Function element.
            SetAttributeNode(FunElement, treenode.Text, nodeclass.tItle, "PrimePlcApplicationIdentificationClass", treenode.Checked);

            PrimePlcApplicationIdentificationClass primePlcApplicationIdentificationClass = (PrimePlcApplicationIdentificationClass)nodeclass.baseClass;

            // A node with no children gets a bare Function element with no Item and no serialized
            // object.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement Item = xmldoc.CreateElement("Item");
                Item.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // The logical_name entry is written under the same Global.IsAllClassAttribute
                // condition that governs reading it, so the saved attributes match what the tree
                // can refresh.
                if (Global.IsAllClassAttribute == true)
                {
                    SetAttribute(Item, treenode, "logical_name", "");
                }

                SetAttribute(Item, treenode, "firmware_version", "");
                SetAttribute(Item, treenode, "vendor_Id", "");
                SetAttribute(Item, treenode, "product_Id", "");

                //取所有参数
                using (MemoryStream msPrimePlcApplicationIdentificationClass = new MemoryStream())
                {
                    // The object is serialized into memory, then parsed back into the caller's
                    // xmldoc so the result becomes an XmlElement that can be appended.
                    XmlSerializer xsPrimePlcApplicationIdentificationClass = new XmlSerializer(typeof(PrimePlcApplicationIdentificationClass));
                    xsPrimePlcApplicationIdentificationClass.Serialize(msPrimePlcApplicationIdentificationClass, primePlcApplicationIdentificationClass);

                    // LoadXml replaces whatever xmldoc held before. Reusing the same document
                    // keeps Item and the serialized root under one owner document, so AppendChild
                    // accepts the node without ImportNode.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(msPrimePlcApplicationIdentificationClass.ToArray()));
                    // Appending the document element moves it out of xmldoc and under Item, which
                    // is where the loaders expect the serialized object: Function, then Item, then
                    // the object.
                    Item.AppendChild(xmldoc.DocumentElement);
                }

                FunElement.AppendChild(Item);
            }
            return FunElement;
        }

        #endregion

        #region DataListClass
        /// <summary>
        /// Gives a DataListClass node a single child that repeats the parent's text and carries the
        /// object in its Tag.
        /// </summary>
        public void CreateTreeNode_DataListClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            DataListClass dataListClass = (DataListClass)nodeclass.baseClass;

            TreeNode child = new TreeNode();
            child.Text = treenode.Text;       
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }

        /// <summary>
        /// Rebuilds a DataListClass node from a saved Function element. It restores the name and
        /// checked state, deserializes the object from the first child of the Item element, and
        /// adds one child node. Any exception is rethrown as a new Exception whose message is the
        /// caught message with a prefix.
        /// </summary>
        public bool LoadXmlCreateTreeNode_DataListClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                // The expected layout is Function, then Item, then the serialized object. If the
                // element has no children, this line throws and the catch block below reports the
                // failure.
                XmlNode AttributeNode = xmlnode.FirstChild.FirstChild;

                DataListClass dataListClass = new DataListClass();

                // When Item holds no serialized object, nodeclass.baseClass keeps its earlier
                // value, while the checked-state text below is built from a fresh, empty
                // DataListClass.
                if (AttributeNode != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(AttributeNode.OuterXml);
                        XmlSerializer xs = new XmlSerializer(typeof(DataListClass));
                        doc.Save(ms);
                        ms.Position = 0;
                        dataListClass = (DataListClass)xs.Deserialize(ms);
                        nodeclass.baseClass = dataListClass;
                    }
                }
                // The parent's Tag holds the NodeClass wrapper, and the child's Tag is later set
                // to the bare data object.
                treenode.Tag = nodeclass;
                treenode.Text = GetTreeNodeText(nodeclass);

                bool IsChecked = false;
                TreeNode child = new TreeNode();

                child.Tag = nodeclass;
                child.Text = treenode.Text;
                IsChecked = treenode.Checked;

                // Values are appended to the child text only for checked nodes. Unchecked nodes
                // show just the parent text.
                if (IsChecked == true)
                {
                    List<string> dataListValue = dataListClass.dataListValue;
                    string strValue = "";
                    // Joins the values with underscores. For example, ["01","02"] builds "01_02_"
                    // and the Substring below trims it to "01_02". The result is appended straight
                    // after the parent text with no separator between them.
                    foreach (string str in dataListValue)
                    {
                        strValue += str + "_";
                    }
                    // An empty list leaves strValue as "", so the guard keeps Substring from
                    // getting a length of -1.
                    if (strValue.Length > 0) { child.Text = treenode.Text + strValue.Substring(0, strValue.Length - 1); }
                }

                child.Checked = IsChecked;

                // This replaces the NodeClass set a few lines up, so the child ends with the data
                // object in its Tag, the same as in CreateTreeNode_DataListClass.
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                return true;
            }
            catch (Exception ee)
            {
                throw new Exception("LoadXmlCreateTreeNode_SingleActionSchedule:" + ee.Message);
            }
        }

        /// <summary>
        /// Writes the node's value list to the meter by calling SetEventLogFilter on the entries of
        /// dataListClass.dataList. It returns true for an unchecked node, and otherwise fills msg
        /// with the outcome.
        /// </summary>
        public bool Set_DataListClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            // An unchecked node counts as done, so a batch run skips it without reporting a
            // failure.
            if (child.Checked == false)
            {
                return true;
            }

            try
            {
                // This cast needs child.Tag to hold a NodeClass. Any other Tag throws
                // InvalidCastException, which the catch below turns into a " Set failed: "
                // message.
                DataListClass dataListClass = (DataListClass)((NodeClass)child.Tag).baseClass;
                if (dataListClass != null)
                {
                    // The first non-null entry decides the result. Both of its branches return, so
                    // later entries are never visited.
                    foreach (DataClass dataClass in dataListClass.dataList)
                    {
                        if (dataClass != null)
                        {
                            List<string> dataListValue = dataListClass.dataListValue;
                            // Every entry gets the same dataListValue list from the owning
                            // DataListClass.
                            if (dataClass.SetEventLogFilter(dlmsOper, dataListValue))
                            {
                                msg = "Set DataListClass OK" + "\n" + "  DataListClass Name = " + dataListClass.LogicalName;
                                return true;
                            }
                            else
                            {
                                msg = "Set DataListClass Failed" + "\n" + "  DataListClass Name = " + dataListClass.LogicalName;
                                return false;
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
            catch (Exception e)
            {
                msg = " Set failed: " + e.Message;
                ret = false;
            }

            // This line is reached with false when the object is null, when the list has no
            // non-null entry, or when an exception was caught.
            return ret;
        }

        /// <summary>
        /// Serializes a DataListClass into the Function/Item layout. Unlike the other types, it
        /// writes no per-attribute entries on Item.
        /// </summary>
        public XmlElement CreateXmlElement_DataListClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement FunElement = xmldoc.CreateElement("Function");
            SetAttributeNode(FunElement, treenode.Text, nodeclass.tItle, "DataListClass", treenode.Checked);

            DataListClass dataListClass = (DataListClass)nodeclass.baseClass;

            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement Item = xmldoc.CreateElement("Item");
                Item.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                //取所有参数
                using (MemoryStream msDataListClass = new MemoryStream())
                {
                    XmlSerializer xsDataListClass = new XmlSerializer(typeof(DataListClass));
                    xsDataListClass.Serialize(msDataListClass, dataListClass);

                    xmldoc.LoadXml(Encoding.UTF8.GetString(msDataListClass.ToArray()));
                    Item.AppendChild(xmldoc.DocumentElement);
                }

                FunElement.AppendChild(Item);
            }
            return FunElement;
        }
        #endregion

        #region GSMDiagnosticV1Class
        /// <summary>
        /// Adds one child per diagnostic attribute, in a fixed order. Each child carries the same
        /// object in its Tag and a bare attribute name that the refresh, init and XML methods match
        /// on.
        /// </summary>
        public void CreateTreeNode_GSMDiagnosticV1Class(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode child = new TreeNode();
            child.Text = "operator";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "status";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "cs_attachment";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "ps_status";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "cell_info";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "adjacent_cells";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "capture_time";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            
        }

        /// <summary>
        /// Rebuilds a GSMDiagnosticV1Class node from XML. Each child's checked state is read from
        /// the attribute of the same name on the Item element, which is the name
        /// CreateXmlElement_GSMDiagnosticV1Class writes. A checked child shows the stored value
        /// from the deserialized object.
        /// </summary>
        public bool LoadXmlCreateTreeNode_GSMDiagnosticV1Class(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                // AttributeSeqNode is the Item element, which holds both the per-child attributes
                // and the serialized object.
                XmlNode AttributeSeqNode = xmlnode.FirstChild;
                XmlNode AttributeNode = AttributeSeqNode.FirstChild;

                GSMDiagnosticV1Class myClass = new GSMDiagnosticV1Class();

                // With no serialized object, the texts below come from a new, empty instance while
                // the child Tags take the existing nodeclass.baseClass.
                if (AttributeNode != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(AttributeNode.OuterXml);
                        XmlSerializer xs = new XmlSerializer(typeof(GSMDiagnosticV1Class));
                        doc.Save(ms);
                        ms.Position = 0;
                        myClass = (GSMDiagnosticV1Class)xs.Deserialize(ms);
                        nodeclass.baseClass = myClass;
                    }
                }
                treenode.Tag = nodeclass;

                TreeNode child = new TreeNode();
                child.Text = "operator";
                // The lookup key is the bare name, read before the text gains a value, so it
                // matches the attribute name written on export.
                bool IsChecked = GetIsChecked_ByXml(AttributeSeqNode, child.Text);
                if (IsChecked == true)
                {
                    child.Text = "operator: " + myClass.GdOperator;
                }
                child.Checked = IsChecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "status";
                 IsChecked = GetIsChecked_ByXml(AttributeSeqNode, child.Text);
                if (IsChecked == true)
                {
                    child.Text = "status: " + myClass.Status;
                }
                child.Checked = IsChecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "cs_attachment";
                IsChecked = GetIsChecked_ByXml(AttributeSeqNode, child.Text);
                if (IsChecked == true)
                {
                    child.Text = "cs_attachment: " + myClass.CsAttachment;
                }
                child.Checked = IsChecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "ps_status";
                IsChecked = GetIsChecked_ByXml(AttributeSeqNode, child.Text);
                if (IsChecked == true)
                {
                    child.Text = "ps_status: " + myClass.PsStatus;
                }
                child.Checked = IsChecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "cell_info";
                IsChecked = GetIsChecked_ByXml(AttributeSeqNode, child.Text);
                if (IsChecked == true)
                {
                    // The cell ID and signal quality come from the nested AdjacentCellInfo, while
                    // location ID, BER, mcc, mnc and channel number come from GdCellInfoType
                    // itself. This is the same layout the refresh method uses.
                    child.Text = "cell_info: " + string.Format("  cell_ID:{0}, location_ID:{1}, signal_quality:{2}, ber:{3}, mcc:{4}, mnc:{5} channelnumber:{6}",
                                                        myClass.GdCellInfoType.AdjacentCellInfo.CellID, myClass.GdCellInfoType.LocationID,
                                                        myClass.GdCellInfoType.AdjacentCellInfo.SignalQuality.ToString(), myClass.GdCellInfoType.Ber.ToString(),
                                                        myClass.GdCellInfoType.mcc, myClass.GdCellInfoType.mnc, myClass.GdCellInfoType.channel_number);
                }
                child.Checked = IsChecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "adjacent_cells";
                IsChecked = GetIsChecked_ByXml(AttributeSeqNode, child.Text);
                if (IsChecked == true)
                {
                    string strValue = string.Empty;
                    List<AdjacentCellInfoType> val = myClass.AdjacentCellInfos;
                    // A null list and an empty list both show "Count:0". Three entries would show
                    // "adjacent_cells: AdjacentCellInfos    Count:3".
                    if (val == null || val.Count == 0)
                    {
                        strValue = "Count:0";
                    }
                    else
                    {
                        strValue = "Count:" + val.Count.ToString();
                    }
                    child.Text = "adjacent_cells: AdjacentCellInfos    " + strValue;
                    // The entry details go into the tooltip, because the node text shows only the
                    // count.
                    child.ToolTipText = GetToolTipText_ListAdjacentCellInfoType(child.Text, val);
                }
                child.Checked = IsChecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "capture_time";
                IsChecked = GetIsChecked_ByXml(AttributeSeqNode, child.Text);
                if (IsChecked == true)
                {
                    // CaptureTime is formatted through
                    // Global.CustomDateTimeToDateTimeFormatString, the same helper the refresh
                    // method uses, so loaded and freshly read values look alike.
                    child.Text = "capture_time: " + Global.CustomDateTimeToDateTimeFormatString(myClass.CaptureTime);
                }
                child.Checked = IsChecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                
                return true;
            }
            catch (System.Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// Reads one GSMDiagnosticV1Class attribute chosen by the child's text and shows it,
        /// exports it, or both, depending on readType. It follows the same pattern as the PrimePlc
        /// refresh method.
        /// </summary>
        public bool RefreshTreeNode_GSMDiagnosticV1Class(DLMSOperator dlmsOper, TreeNode child, GSMDiagnosticV1Class myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool bReUlt = false;
            // In export-only mode neither the Tag nor the Text changes, so the tree keeps showing
            // what it showed before.
            if (readType != Enum_ReadType.ReadType_onlyExport) { child.Tag = myClass; }

            if (child.Text.Contains("operator"))
            {
                bReUlt = myClass.ReadOperator(dlmsOper);
                if (bReUlt == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport) { child.Text = "operator: " + myClass.GdOperator; }
                    if (readType != Enum_ReadType.ReadType_onlyShow) { SaveExportResult("", "operator: ", myClass.GdOperator); }
                }
            }
            else if (child.Text.StartsWith("status"))
            {
                // This branch tests with StartsWith, not Contains. "ps_status" contains "status",
                // so a Contains test here would send the ps_status child to ReadStatus, because
                // this branch is checked first.
                bReUlt = myClass.ReadStatus(dlmsOper);
                if (bReUlt == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport) { child.Text = "status: " + myClass.Status.ToString(); }
                    if (readType != Enum_ReadType.ReadType_onlyShow) { SaveExportResult("", "status: ", myClass.Status.ToString()); }
                }
            }
            else if (child.Text.Contains("cs_attachment"))
            {
                bReUlt = myClass.ReadCsAttachment(dlmsOper);
                if (bReUlt == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport) { child.Text = "cs_attachment: " + myClass.CsAttachment; }
                    if (readType != Enum_ReadType.ReadType_onlyShow) { SaveExportResult("", "cs_attachment: ", myClass.CsAttachment.ToString()); }
                }
            }
            else if (child.Text.Contains("ps_status"))
            {
                bReUlt = myClass.ReadpsStatus(dlmsOper);
                if (bReUlt == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport) { child.Text = "ps_status: " + myClass.PsStatus.ToString(); }
                    if (readType != Enum_ReadType.ReadType_onlyShow) { SaveExportResult("", "ps_status: ", myClass.PsStatus.ToString()); }
                }
            }
            else if (child.Text.Contains("cell_info"))
            {
                bReUlt = myClass.ReadCellInfo(dlmsOper);
                if (bReUlt == true)
                {
                    // The same format string is built twice, once for the node and once for the
                    // export, so the two must be edited together to stay the same.
                    if (readType != Enum_ReadType.ReadType_onlyExport) {child.Text = "cell_info: " + string.Format("  cell_ID:{0}, location_ID:{1}, signal_quality:{2}, ber:{3}, mcc:{4}, mnc:{5} channelnumber:{6}", myClass.GdCellInfoType.AdjacentCellInfo.CellID, myClass.GdCellInfoType.LocationID, myClass.GdCellInfoType.AdjacentCellInfo.SignalQuality.ToString(), myClass.GdCellInfoType.Ber.ToString(), myClass.GdCellInfoType.mcc, myClass.GdCellInfoType.mnc, myClass.GdCellInfoType.channel_number);}
                    if (readType != Enum_ReadType.ReadType_onlyShow) { SaveExportResult("", "cell_info: ", string.Format("  cell_ID:{0}, location_ID:{1}, signal_quality:{2}, ber:{3}, mcc:{4}, mnc:{5} channelnumber:{6}", myClass.GdCellInfoType.AdjacentCellInfo.CellID, myClass.GdCellInfoType.LocationID, myClass.GdCellInfoType.AdjacentCellInfo.SignalQuality.ToString(), myClass.GdCellInfoType.Ber.ToString(), myClass.GdCellInfoType.mcc, myClass.GdCellInfoType.mnc, myClass.GdCellInfoType.channel_number)); }
                }
            }
            else if (child.Text.Contains("adjacent_cells"))
            {
                bReUlt = myClass.ReadAdjacentCells(dlmsOper);
                if (bReUlt == true)
                {
                    // The count text is built whether or not it is shown, because both the tree
                    // and the export use it.
                    string strValue = string.Empty;
                    List<AdjacentCellInfoType> val = myClass.AdjacentCellInfos;
                    if (val == null || val.Count == 0)
                    {
                        strValue = "Count:0";
                    }
                    else
                    {
                        strValue = "Count:" + val.Count.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport) 
                    { 
                        child.Text = "adjacent_cells: AdjacentCellInfos    " + strValue;
                        child.ToolTipText = GetToolTipText_ListAdjacentCellInfoType(child.Text, val);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow) 
                    { 
                        // The export gets a summary line with the count, then
                        // Export_ListAdjacentCellInfoType writes the list entries themselves.
                        SaveExportResult("", "AdjacentCellInfos: ", strValue);
                        Export_ListAdjacentCellInfoType("AdjacentCellInfos: ", val); 
                    }
                }
            }
            else if (child.Text.Contains("capture_time"))
            {
                bReUlt = myClass.ReadCaptureTime(dlmsOper);
                if (bReUlt == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport) { child.Text = "capture_time: " + Global.CustomDateTimeToDateTimeFormatString(myClass.CaptureTime); }
                    if (readType != Enum_ReadType.ReadType_onlyShow) { SaveExportResult("", "capture_time: ", Global.CustomDateTimeToDateTimeFormatString(myClass.CaptureTime)); }
                }
            }

            // Stays false when no attribute name matched or the read returned false.
            return bReUlt;
        }

        /// <summary>
        /// Entry point for writing a GSMDiagnosticV1Class node. An unchecked node returns true
        /// without doing anything, and otherwise the outcome is reported through msg and the return
        /// value.
        /// </summary>
        public bool Set_GSMDiagnosticV1Class(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            // Unchecked nodes are treated as done, the same as in Set_DataListClass.
            if (child.Checked == false)
            {
                return true;
            }
            try
            {
                // Unlike Set_DataListClass, this reads the data object straight from Tag, which is
                // the form the child nodes carry.
                GSMDiagnosticV1Class myclass = (GSMDiagnosticV1Class)child.Tag;
                if (myclass != null)
                {
                    throw new Exception("[Not Implementation]");
                }
                else
                {
                    ret = false;

                    msg = "Error:Class is null";
                }
            }
            catch (Exception e)
            {
                msg = " Set failed: " + e.Message;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Resets a refreshed child text to its bare attribute name, using the same tests in the
        /// same order as RefreshTreeNode_GSMDiagnosticV1Class.
        /// </summary>
        public void InitRefreshTreeNode_GSMDiagnosticV1Class(TreeNode child)
        {
            if (child.Text.Contains("operator"))
            {
                child.Text = "operator";
            }
            else if (child.Text.StartsWith("status"))
            {
                // StartsWith keeps "ps_status: ..." from being reset to "status".
                child.Text = "status";
            }
            else if (child.Text.Contains("cs_attachment"))
            {
                child.Text = "cs_attachment";
            }
            else if (child.Text.Contains("ps_status"))
            {
                child.Text = "ps_status";
            }
            else if (child.Text.Contains("cell_info"))
            {
                child.Text = "cell_info";
            }
            else if (child.Text.Contains("adjacent_cells"))
            {
                child.Text = "adjacent_cells";
            }
            else if (child.Text.Contains("capture_time"))
            {
                child.Text = "capture_time";
            }
        }

        /// <summary>
        /// Serializes a GSMDiagnosticV1Class into the Function/Item layout. Each of the seven
        /// attribute names is written onto Item so LoadXmlCreateTreeNode_GSMDiagnosticV1Class can
        /// restore each child's checked state.
        /// </summary>
        public XmlElement CreateXmlElement_GSMDiagnosticV1Class(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement FunElement = xmldoc.CreateElement("Function");
            SetAttributeNode(FunElement, treenode.Text, nodeclass.tItle, "GSMDiagnosticV1Class", treenode.Checked);

            GSMDiagnosticV1Class myClass = (GSMDiagnosticV1Class)nodeclass.baseClass;

            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement Item = xmldoc.CreateElement("Item");
                Item.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                // These names must match the child texts from CreateTreeNode_GSMDiagnosticV1Class
                // and the keys read on load, or checked states will not round-trip.
                SetAttribute(Item, treenode, "operator", "");
                SetAttribute(Item, treenode, "status", "");
                SetAttribute(Item, treenode, "cs_attachment", "");
                SetAttribute(Item, treenode, "ps_status", "");
                SetAttribute(Item, treenode, "cell_info", "");
                SetAttribute(Item, treenode, "adjacent_cells", "");
                SetAttribute(Item, treenode, "capture_time", "");

                //取所有参数
                using (MemoryStream msGSMDiagnosticV1Class = new MemoryStream())
                {
                    XmlSerializer xsGSMDiagnosticV1Class = new XmlSerializer(typeof(GSMDiagnosticV1Class));
                    xsGSMDiagnosticV1Class.Serialize(msGSMDiagnosticV1Class, myClass);

                    xmldoc.LoadXml(Encoding.UTF8.GetString(msGSMDiagnosticV1Class.ToArray()));
                    Item.AppendChild(xmldoc.DocumentElement);
                }

                FunElement.AppendChild(Item);
            }
            return FunElement;
        }
        #endregion

        #region DataItem
        /// <summary>
        /// A DataItem gets a single child whose text is the item's Name.
        /// </summary>
        public void CreateTreeNode_DataItem(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            DataItem dataitem = (DataItem)nodeclass.baseClass;
            TreeNode child = new TreeNode();
            child.Text = dataitem.Name;
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }

        /// <summary>
        /// Rebuilds a DataItem node from XML. It deserializes the item from the Item element, fills
        /// ResultNoUnit when it was saved empty, and builds the child through
        /// AddTreeNode_LoadXmlCreateTreeNode from the item's name and result.
        /// </summary>
        public bool LoadXmlCreateTreeNode_DataItem(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                XmlNode TitleNode = xmlnode.FirstChild;
                XmlNode AttributeNode = TitleNode.FirstChild;

                DataItem dataItem = new DataItem();

                if (AttributeNode != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(AttributeNode.OuterXml);
                        XmlSerializer xs = new XmlSerializer(typeof(DataItem));
                        doc.Save(ms);
                        ms.Position = 0;
                        dataItem = (DataItem)xs.Deserialize(ms);
                        // ResultNoUnit is rebuilt from Result only when it is empty and Result
                        // holds something other than the placeholders "--" and "/".
                        if (string.IsNullOrEmpty(dataItem.ResultNoUnit) && !string.IsNullOrEmpty(dataItem.Result) && dataItem.Result != "--" && dataItem.Result != "/")
                        {
                            OctetStringToStringClass stringClass = new OctetStringToStringClass();
                            dataItem.ResultNoUnit = stringClass.Encode(dataItem.Result).ToString();
                        }

                        nodeclass.baseClass = dataItem;
                    }
                }
                treenode.Tag = nodeclass;

                // When no serialized item is present, the child is built from a new DataItem's
                // Name and Result, while its Tag is the existing nodeclass.baseClass.
                treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode(dataItem.Name, dataItem.Result, TitleNode, nodeclass.baseClass));
                return true;
            }
            catch (System.Exception ee)
            {
                throw ee;
            }
        }

        /// <summary>
        /// Reads the whole DataItem in one call with no per-attribute choice. On success it shows
        /// "Name : Result", exports the Name/Result pair, or does both, depending on readType.
        /// </summary>
        public bool RefreshTreeNode_DataItem(DLMSOperator dlmsOper, TreeNode child, DataItem myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool bReUlt = false;
            if (readType != Enum_ReadType.ReadType_onlyExport) { child.Tag = myClass; }

            bReUlt =  myClass.Read(dlmsOper, false);
            if (bReUlt == true)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport) { child.Text = myClass.Name + " : " + myClass.Result; }
                if (readType != Enum_ReadType.ReadType_onlyShow) { SaveExportResult("", myClass.Name, myClass.Result); }
            }
            return bReUlt;
         }

        /// <summary>
        /// Needs child.Tag to hold a DataItem, as set by CreateTreeNode_DataItem or the refresh
        /// method. The child text goes back to the bare Name.
        /// </summary>
        public void InitRefreshTreeNode_DataItem(TreeNode child)
        {
            DataItem myClass = (DataItem)child.Tag;
            child.Text = myClass.Name;
        }

        /// <summary>
        /// Serializes a DataItem into the Function/Item layout. The item's own Name is the key for
        /// the checked-state attribute, and ResultNoUnit text that fails CheckStrVisable is blanked
        /// before the object is attached.
        /// </summary>
        public XmlElement CreateXmlElement_DataItem(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement FunElement = xmldoc.CreateElement("Function");
            SetAttributeNode(FunElement, treenode.Text, nodeclass.tItle, "DataItem", treenode.Checked);

            DataItem myClass = (DataItem)nodeclass.baseClass;

            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement Item = xmldoc.CreateElement("Item");
                Item.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                // The attribute key is the item's Name, not a fixed string, and the loader reads
                // it back through AddTreeNode_LoadXmlCreateTreeNode with the same name.
                SetAttribute(Item, treenode, myClass.Name, "");

                using (MemoryStream msDataItem = new MemoryStream())
                {
                    XmlSerializer xsDataItem = new XmlSerializer(typeof(DataItem));
                    xsDataItem.Serialize(msDataItem, myClass);

                    xmldoc.LoadXml(Encoding.UTF8.GetString(msDataItem.ToArray()));

                    // Only direct children of the serialized root are checked, and only the first
                    // child node of ResultNoUnit is tested and cleared.
                    XmlNodeList xmlNList = xmldoc.DocumentElement.ChildNodes;
                    foreach (XmlNode xn in xmlNList)
                    {
                        // When CheckStrVisable returns false, the value is blanked and the element
                        // stays. On load, an empty ResultNoUnit is then rebuilt from Result.
                        if (xn.Name == "ResultNoUnit" && xn.ChildNodes.Count > 0 && CheckStrVisable(xn.ChildNodes[0].Value) == false)
                        {
                            xn.ChildNodes[0].Value = "";
                        }
                    }

                    Item.AppendChild(xmldoc.DocumentElement);
                }

                FunElement.AppendChild(Item);
            }
            return FunElement;
        }
        #endregion
        #region tree View通用
        /// <summary>
        /// Loads a batch-setting file into treeView1. With bXml true it reads plain XML; otherwise
        /// it reads the file through a DES decryptor. The tree is rebuilt from the children of the
        /// "BatchSetting" root and then fully expanded.
        /// </summary>
        public void FillTreeView_ByLoadXml(TreeView treeView1, string filePath, bool bXml = false)
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // bXml chooses the file format: plain XML when true, a DES-encrypted stream
                // otherwise.
                if (bXml == true)
                {
                    doc.Load(filePath);
                }
                else
                {
                    // Decryption uses the same Global.DESKey value as both key and IV, so the file
                    // must have been written with that pairing.
                    System.Security.Cryptography.DESCryptoServiceProvider DES = new System.Security.Cryptography.DESCryptoServiceProvider();
                    using (TextReader textReader = new StreamReader(new System.Security.Cryptography.CryptoStream(
                        new FileStream(filePath, FileMode.Open, FileAccess.Read),
                        DES.CreateDecryptor(Global.DESKey, Global.DESKey),
                        System.Security.Cryptography.CryptoStreamMode.Read)))
                    {
                        doc.Load(textReader);
                        textReader.Close();
                    }
                }
                
                // If the root element is not "BatchSetting", node is null and the next use of it
                // throws, which leaves the existing tree cleared.
                XmlNode node = doc.SelectSingleNode("BatchSetting");

                // The file is parsed before the tree is cleared, so a file that fails to read or
                // decrypt leaves the current tree as it was.
                treeView1.Nodes.Clear();

                // The whole document is passed along with the child nodes, which lets the fill
                // routine use it while building nodes.
                FillTreeViewNodes_ByLoadXml(treeView1.Nodes, node.ChildNodes, doc);
                // Expanding every node shows each attribute child and its value text at once.
                treeView1.ExpandAll();
            }
            catch (System.Exception ee)
            {
                throw ee;
            }
        }
        #endregion
    }
}

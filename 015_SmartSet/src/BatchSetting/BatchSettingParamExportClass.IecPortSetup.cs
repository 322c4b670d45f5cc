/*
 * Links device configuration objects for the IEC HDLC setup, the IEC local port setup and
 * unbalance load detection to a WinForms tree used for batch reading, writing and XML save and
 * load. Children are labelled with fixed parameter names, and every method here picks its Read or
 * Set call by testing which name child.Text contains, acting on the configuration object held in
 * the child's Tag. Refresh methods read one value through the DLMS operator and, depending on the
 * read type, rewrite the label, record an export row, or do both. Set methods write the object's
 * current value back for checked children only, and InitRefresh methods strip labels back to their
 * bare names. CreateXmlElement methods serialize the object with XmlSerializer into a
 * Function/Item element, and LoadXmlCreateTreeNode methods rebuild the children and their checked
 * states from that shape.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {


        #region    IecHdlcSetupClass
        /// <summary>
        /// Reads one HDLC parameter into iecHdlcSetupClass through dlmsOper, choosing it by which
        /// of eight fixed names child.Text contains. ReadType_onlyShow only relabels the node,
        /// ReadType_onlyExport only records an export row, and any other value does both. Returns
        /// the Read call's result; on a failed read the label and the export are left untouched.
        /// </summary>
        public bool RefreshTreeNode_IecHdlcSetupClass(BLL.DLMSOperator dlmsOper, TreeNode child, Forms.Configure.IecHdlcSetupClass iecHdlcSetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // Stays false when the label matches none of the eight names, so an unknown child
            // reports failure without any device access.
            bool ret = false;
            // The Tag is pointed at the passed object except in export-only mode, so a later
            // Set_IecHdlcSetupClass on this child writes from the same instance that was just
            // read.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = iecHdlcSetupClass;
            }
            // Contains rather than equality lets a decorated label still match: after a refresh
            // the text is 'Comm speed :  ' plus the value, after a set it starts 'Set Comm speed
            // OK', and both still select this branch.
            if (child.Text.Contains("Comm speed"))
            {
                ret = iecHdlcSetupClass.ReadCommSpeed(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Comm speed :  " + iecHdlcSetupClass.CommSpeed.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // The export row always has three cells: an empty first cell, the label
                        // text, then the value as text.
                        string[] value = { "", "Comm speed : ", iecHdlcSetupClass.CommSpeed.ToString() };
                        SaveExportResult(value);
                    }
                }
            }
            else if (child.Text.Contains("Window size transmit"))
            {
                // Transmit and receive labels share their first words, so each test uses the full
                // phrase to keep the two parameters apart.
                ret = iecHdlcSetupClass.ReadWindowSizeTransmit(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Window size transmit:" + iecHdlcSetupClass.WindowSizeTransmit.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Window size transmit:", iecHdlcSetupClass.WindowSizeTransmit.ToString() };
                        SaveExportResult(value);
                    }
                }
            }
            else if (child.Text.Contains("Window size receive"))
            {
                ret = iecHdlcSetupClass.ReadWindowSizeReceive(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Window size receive:" + iecHdlcSetupClass.WindowSizeReceive.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Window size receive:", iecHdlcSetupClass.WindowSizeReceive.ToString() };
                        SaveExportResult(value);
                    }
                }
            }
            else if (child.Text.Contains("Max info length transmit"))
            {
                // As with window size, the trailing word decides transmit versus receive.
                ret = iecHdlcSetupClass.ReadMaxInfoLengthTransmit(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Max info length transmit:" + iecHdlcSetupClass.MaxInfoFieldLengthTransmit.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Max info length transmit:", iecHdlcSetupClass.MaxInfoFieldLengthTransmit.ToString() };
                        SaveExportResult(value);
                    }
                }
            }
            else if (child.Text.Contains("Max info length receive"))
            {
                ret = iecHdlcSetupClass.ReadMaxInfoLengthReceive(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Max info length receive:" + iecHdlcSetupClass.MaxInfoFieldLengthReceive.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Max info length receive:", iecHdlcSetupClass.MaxInfoFieldLengthReceive.ToString() };
                        SaveExportResult(value);
                    }
                }
            }
            else if (child.Text.Contains("Inter octet time out(millisec)"))
            {
                // The unit suffix is part of the match string, so a label reading only 'Inter
                // octet time out' falls through every branch and the method returns false.
                ret = iecHdlcSetupClass.ReadInterOctetTimeOut(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Inter octet time out(millisec):" + iecHdlcSetupClass.InterOctetTimeOut.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Inter octet time out(millisec):", iecHdlcSetupClass.InterOctetTimeOut.ToString() };
                        SaveExportResult(value);
                    }
                }
            }
            else if (child.Text.Contains("Inactivity time out(sec)"))
            {
                ret = iecHdlcSetupClass.ReadInactivityTimeOut(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Inactivity time out(sec):" + iecHdlcSetupClass.InactivityTimeOut.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Inactivity time out(sec):", iecHdlcSetupClass.InactivityTimeOut.ToString() };
                        SaveExportResult(value);
                    }
                }
            }
            else if (child.Text.Contains("Device address"))
            {
                // Last branch; any other label leaves ret false and changes nothing.
                ret = iecHdlcSetupClass.ReadDeviceAddress(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Device address:" + iecHdlcSetupClass.DeviceAddress.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Device address:", iecHdlcSetupClass.DeviceAddress.ToString() };
                        SaveExportResult(value);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes one HDLC parameter from the object in child.Tag to the device, chosen by label as
        /// in the refresh method. The outcome is reported by rewriting child.Text, not through msg;
        /// msg is cleared first and filled only for a null Tag or an exception.
        /// </summary>
        public bool Set_IecHdlcSetupClass(BLL.DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool RetFlag = false;
            msg = string.Empty;
            // Returning true means a deselected child counts as done, not failed, and no device
            // traffic happens for it.
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                // A Tag of another type throws InvalidCastException here, which the catch turns
                // into a 'Set failed' message; a null Tag casts to null and reaches the else
                // branch.
                Forms.Configure.IecHdlcSetupClass iecHdlcSetupClass = (Forms.Configure.IecHdlcSetupClass)child.Tag;
                if (iecHdlcSetupClass != null)
                {

                    if (child.Text.Contains("Comm speed"))
                    {
                        RetFlag = iecHdlcSetupClass.SetCommSpeed(dlmsOper);
                        // The new label keeps 'Comm speed', so the child can be refreshed, set or
                        // reset again; the value shown is read from the object after the Set call
                        // returns.
                        child.Text = "Set Comm speed " + (RetFlag ? "OK" : "Failed") + "\n  Comm speed :  " + iecHdlcSetupClass.CommSpeed.ToString();
                    }
                    else if (child.Text.Contains("Window size transmit"))
                    {
                        RetFlag = iecHdlcSetupClass.SetWindowSizeTransmit(dlmsOper);
                        child.Text = "Set Window size transmit " + (RetFlag ? "OK" : "Failed") + "\n  Window size transmit:" + iecHdlcSetupClass.WindowSizeTransmit.ToString();
                    }
                    else if (child.Text.Contains("Window size receive"))
                    {
                        RetFlag = iecHdlcSetupClass.SetWindowSizeReceive(dlmsOper);
                        child.Text = "Set Window size receive " + (RetFlag ? "OK" : "Failed") + "\n  Window size receive:" + iecHdlcSetupClass.WindowSizeReceive.ToString();
                    }
                    else if (child.Text.Contains("Max info length transmit"))
                    {
                        RetFlag = iecHdlcSetupClass.SetMaxInfoLengthTransmit(dlmsOper);
                        child.Text = "Set Max info length transmit " + (RetFlag ? "OK" : "Failed") + "\n  Max info length transmit:" + iecHdlcSetupClass.MaxInfoFieldLengthTransmit.ToString();
                    }
                    else if (child.Text.Contains("Max info length receive"))
                    {
                        RetFlag = iecHdlcSetupClass.SetMaxInfoLengthReceive(dlmsOper);
                        child.Text = "Set Max info length receive " + (RetFlag ? "OK" : "Failed") + "\n  Max info length receive:" + iecHdlcSetupClass.MaxInfoFieldLengthReceive.ToString();
                    }
                    else if (child.Text.Contains("Inter octet time out(millisec)"))
                    {
                        RetFlag = iecHdlcSetupClass.SetInterOctetTimeOut(dlmsOper);
                        child.Text = "Set Inter octet time out(millisec) " + (RetFlag ? "OK" : "Failed") + "\n  Inter octet time out(millisec):" + iecHdlcSetupClass.InterOctetTimeOut.ToString();
                    }
                    else if (child.Text.Contains("Inactivity time out(sec)"))
                    {
                        RetFlag = iecHdlcSetupClass.SetInactivityTimeOut(dlmsOper);
                        child.Text = "Set Inactivity time out(sec) " + (RetFlag ? "OK" : "Failed") + "\n  Inactivity time out(sec):" + iecHdlcSetupClass.InactivityTimeOut.ToString();
                    }
                    else if (child.Text.Contains("Device address"))
                    {
                        RetFlag = iecHdlcSetupClass.SetDeviceAddress(dlmsOper);
                        child.Text = "Set Device address " + (RetFlag ? "OK" : "Failed") + "\n  Device address:" + iecHdlcSetupClass.DeviceAddress.ToString();
                    }

                }
                else
                {
                    RetFlag = false;
                    // A child with no object attached cannot be written, so this counts as a
                    // failure.
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the cast or from a Set call land here; because the label
                // assignment comes after the Set call, the label keeps its previous text.
                msg = " Set failed: " + ex.Message;
                RetFlag = false;
            }

            // A checked child whose label matches no branch returns false with msg still empty.
            return RetFlag;
        }

        /// <summary>
        /// Restores a child label to its bare parameter name, removing any value or set-result
        /// decoration, so the tree can be shown fresh before a new read; labels matching none of
        /// the names are left as they are.
        /// </summary>
        public void InitRefreshTreeNode_IecHdlcSetupClass(TreeNode child)
        {
            if (child.Text.Contains("Comm speed"))
            {
                child.Text = "Comm speed";
            }
            else if (child.Text.Contains("Window size transmit"))
            {
                // For example, 'Set Window size transmit Failed\n  Window size transmit:' followed
                // by a value becomes just 'Window size transmit'.
                child.Text = "Window size transmit";
            }
            else if (child.Text.Contains("Window size receive"))
            {
                child.Text = "Window size receive";
            }
            else if (child.Text.Contains("Max info length transmit"))
            {
                child.Text = "Max info length transmit";

            }
            else if (child.Text.Contains("Max info length receive"))
            {
                child.Text = "Max info length receive";
            }
            else if (child.Text.Contains("Inter octet time out(millisec)"))
            {
                child.Text = "Inter octet time out(millisec)";

            }
            else if (child.Text.Contains("Inactivity time out(sec)"))
            {
                child.Text = "Inactivity time out(sec)";
            }
            else if (child.Text.Contains("Device address"))
            {
                child.Text = "Device address";

            }
        }
        /// <summary>
        /// 生成xml文件
        /// </summary>
        public XmlElement CreateXmlElement_IecHdlcSetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // Builds the Function element for an HDLC node; SetAttributeNode is given the node
            // text, nodeclass.tItle, the type name 'IecHdlcSetupClass' and the node's checked
            // state.
            XmlElement functionele = xmldoc.CreateElement("Function");
            SetAttributeNode(functionele, treenode.Text, nodeclass.tItle, "IecHdlcSetupClass", treenode.Checked);
            //Node
            Forms.Configure.IecHdlcSetupClass iecHdlcSetupClass = (Forms.Configure.IecHdlcSetupClass)nodeclass.baseClass;
            // A node without children yields a bare Function element with no Item and no
            // serialized object.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement nodeele = xmldoc.CreateElement("Item");
                // The checked state is stored as '1' or '0'.
                nodeele.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // Each parameter name is passed with the tree node to SetAttribute for recording
                // on the Item element.
                SetAttribute(nodeele, treenode, "Comm speed", "");
                SetAttribute(nodeele, treenode, "Window size transmit", "");
                SetAttribute(nodeele, treenode, "Window size receive", "");
                SetAttribute(nodeele, treenode, "Max info length transmit", "");
                SetAttribute(nodeele, treenode, "Max info length receive", "");
                SetAttribute(nodeele, treenode, "Inter octet time out", "");
                SetAttribute(nodeele, treenode, "Inactivity time out", "");
                SetAttribute(nodeele, treenode, "Device address", "");

                using (System.IO.MemoryStream guiYueTriff_xml = new System.IO.MemoryStream())
                {

                    // XmlSerializer writes the object's public state into memory so it can travel
                    // inside the Item element.
                    System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(Forms.Configure.IecHdlcSetupClass));
                    // The LoadXml that follows clears xmldoc first, so this method must run before
                    // anything the caller wants to keep is attached to xmldoc's own tree.
                    xml.Serialize(guiYueTriff_xml, iecHdlcSetupClass);
                    // The bytes are decoded as UTF-8, the encoding the serializer wrote.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(guiYueTriff_xml.ToArray()));
                    // AppendChild moves the loaded root out of xmldoc into nodeele, leaving xmldoc
                    // without a document element; functionele and nodeele survive the LoadXml
                    // because they were created by xmldoc but are not attached to its tree here.
                    nodeele.AppendChild(xmldoc.DocumentElement);
                }
                functionele.AppendChild(nodeele);
            }
            return functionele;
        }
        #endregion

        #region IECLocalPortSetupClass
        /// <summary>
        /// Sets the parent label from GetTreeNodeText and adds eight children with bare parameter
        /// names, all tagged with the same nodeclass.baseClass object, so reading or setting any
        /// child acts on one shared instance. These exact texts are the keys the refresh, set,
        /// reset and XML methods match on, so a name changed here must change everywhere.
        /// </summary>
        public void CreateTreeNode_IECLocalPortSetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);
            // A fresh TreeNode per parameter; reusing the variable is fine because each instance
            // is already added to treenode.Nodes.
            TreeNode child = new TreeNode();
            child.Text = "Default mode";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "Default baud";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "Prop baud";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "Response time";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "Device address";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "Pass p1";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "Pass p2";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "Pass w5";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }
        /// <summary>
        /// 加载treenode类，再从xml中填值到类
        /// </summary>
        public bool LoadXmlCreateTreeNode_IECLocalPortSetupClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            // Rebuilds an IEC local port node from a Function element. Returns true on success;
            // any failure, such as a missing Name attribute or an element with no child, throws
            // and reaches the caller, so false is never returned.
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                // An empty name asks GetIsChecked_ByXml for the state of the Function element
                // itself rather than of one parameter.
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                // The layout is positional: the first child must be the Item element and its first
                // child the serialized object, which is the shape
                // CreateXmlElement_IECLocalPortSetupClass writes.
                XmlNode itemnode = xmlnode.FirstChild;
                XmlNode calssnode = itemnode.FirstChild;
                // A default instance is used when no serialized object exists, so the labels below
                // still have values; in that case nodeclass.baseClass is not replaced and children
                // are tagged with whatever it already held.
                SmartSet.Forms.Configure.IECLocalPortSetupClass iecLocalPortSetupClass = new SmartSet.Forms.Configure.IECLocalPortSetupClass();
                if (calssnode != null)
                {
                    //xml2class
                    using (System.IO.MemoryStream cj_xml = new System.IO.MemoryStream())
                    {
                        System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                        // OuterXml copies just this element into a standalone XmlDocument, so the
                        // stream handed to the serializer holds only this object.
                        xd.LoadXml(calssnode.OuterXml);
                        System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(Forms.Configure.IECLocalPortSetupClass));
                        xd.Save(cj_xml);
                        // Save leaves the stream at its end; without rewinding, Deserialize would
                        // find no data.
                        cj_xml.Position = 0;
                        iecLocalPortSetupClass = (SmartSet.Forms.Configure.IECLocalPortSetupClass)xml.Deserialize(cj_xml);
                        nodeclass.baseClass = iecLocalPortSetupClass;
                    }
                }
                // The parent's Tag holds the NodeClass wrapper, while each child's Tag holds the
                // configuration object itself, which is what the Set and Refresh methods cast to.
                treenode.Tag = nodeclass;
                TreeNode child = new TreeNode();
                child.Text = "Default mode";
                // A checked child gets its stored value appended after a colon, while an unchecked
                // one keeps the bare name; either way the label still contains the name used for
                // dispatch.
                bool Checked = GetIsChecked_ByXml(itemnode, child.Text);
                if (Checked)
                {
                    child.Text = "Default mode:" + iecLocalPortSetupClass.DefaultMode.ToString();
                } 
                child.Checked = Checked;
                // Every child points at the same object, so a value loaded here is what a later
                // Set writes for any of them.
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Default baud";
                Checked = GetIsChecked_ByXml(itemnode, child.Text);
                if (Checked)
                {
                    child.Text = "Default baud:" + iecLocalPortSetupClass.DefaultBaud.ToString();
                } 
                child.Checked = Checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Prop baud";
                Checked = GetIsChecked_ByXml(itemnode, child.Text);
                if (Checked)
                {
                    child.Text = "Prop baud:" + iecLocalPortSetupClass.PropBaud.ToString();
                }
                child.Checked = Checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Response time";
                Checked = GetIsChecked_ByXml(itemnode, child.Text);
                if (Checked)
                {
                    child.Text = "Response time:" + iecLocalPortSetupClass.ResponseTime.ToString();
                }
                child.Checked = Checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Device address";
                Checked = GetIsChecked_ByXml(itemnode, child.Text);
                if (Checked)
                {
                    // DeviceAddr and the password fields are joined by string concatenation
                    // without ToString; a null value becomes an empty suffix, so the label ends
                    // right after the colon.
                    child.Text = "Device address:" + iecLocalPortSetupClass.DeviceAddr;
                }
                child.Checked = Checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Pass p1";
                Checked = GetIsChecked_ByXml(itemnode, child.Text);
                if (Checked)
                {
                    child.Text = "Pass p1:" + iecLocalPortSetupClass.PassP1;
                }
                child.Checked = Checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Pass p2";
                Checked = GetIsChecked_ByXml(itemnode, child.Text);
                if (Checked)
                {
                    child.Text = "Pass p2:" + iecLocalPortSetupClass.PassP2;
                }
                child.Checked = Checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Pass w5";
                Checked = GetIsChecked_ByXml(itemnode, child.Text);
                if (Checked)
                {
                    child.Text = "Pass w5:" + iecLocalPortSetupClass.PassW5;
                }
                child.Checked = Checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);


                // Reached only when every step above succeeded.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Same read-and-report pattern as the HDLC refresh, over eight local port parameters: the
        /// label picks the Read call, readType chooses relabelling, export or both, and the Read
        /// result is returned, or false when no label matches.
        /// </summary>
        public bool RefreshTreeNode_IECLocalPortSetupClass(BLL.DLMSOperator dlmsOper, TreeNode child, Forms.Configure.IECLocalPortSetupClass iECLocalPortSetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool ret = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                // Repointing the Tag makes a following Set on this child act on the freshly read
                // object.
                child.Tag = iECLocalPortSetupClass;
            }
            if (child.Text.Contains("Default mode"))
            {
                ret = iECLocalPortSetupClass.ReadDefaultMode(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Default mode:" + iECLocalPortSetupClass.DefaultMode.ToString();
                    }
                    // Any read type other than ReadType_onlyShow records the row, including the
                    // mode that also relabels.
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Default mode:", iECLocalPortSetupClass.DefaultMode.ToString() };
                        SaveExportResult(value);
                    }
                }
                child.Text = "Default mode:" + iECLocalPortSetupClass.DefaultMode.ToString();
            }
            else if (child.Text.Contains("Default baud"))
            {
                ret = iECLocalPortSetupClass.ReadDefaultBaud(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Default baud:" + iECLocalPortSetupClass.DefaultBaud.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Default baud:", iECLocalPortSetupClass.DefaultBaud.ToString() };
                        SaveExportResult(value);
                    }
                }
            }
            else if (child.Text.Contains("Prop baud"))
            {
                ret = iECLocalPortSetupClass.ReadPropBaud(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Prop baud:" + iECLocalPortSetupClass.PropBaud.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Prop baud:", iECLocalPortSetupClass.PropBaud.ToString() };
                        SaveExportResult(value);
                    }
                }      
            }
            else if (child.Text.Contains("Response time"))
            {
                ret = iECLocalPortSetupClass.ReadResponseTime(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Response time:" + iECLocalPortSetupClass.ResponseTime.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Response time:", iECLocalPortSetupClass.ResponseTime.ToString() };
                        SaveExportResult(value);
                    }
                }
            }
            else if (child.Text.Contains("Device address"))
            {
                // 'Device address' is also an HDLC label; the two groups are told apart only by
                // which method the caller invokes, not by the text.
                ret = iECLocalPortSetupClass.ReadDeviceAddress(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Device address:" + iECLocalPortSetupClass.DeviceAddr.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] value = { "", "Device address:", iECLocalPortSetupClass.DeviceAddr.ToString() };
                        SaveExportResult(value);
                    }
                }       
            }
            else if (child.Text.Contains("Pass p1"))
            {
                // The password entries are matched by their full names, so 'Pass p1' never selects
                // a 'Pass p2' label.
                ret = iECLocalPortSetupClass.ReadPassP1(dlmsOper);
                    if (ret == true)
                    {
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        {
                            child.Text = "Pass p1:" + iECLocalPortSetupClass.PassP1.ToString();
                        }
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        {
                            string[] value = { "", "Pass p1:", iECLocalPortSetupClass.PassP1.ToString() };
                            SaveExportResult(value);
                        }
                    }  
            }
            else if (child.Text.Contains("Pass p2"))
            {
                ret = iECLocalPortSetupClass.ReadPassP2(dlmsOper);
                    if (ret == true)
                    {
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        {
                            child.Text = "Pass p2:" + iECLocalPortSetupClass.PassP2.ToString();
                        }
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        {
                            string[] value = { "", "Pass p2:", iECLocalPortSetupClass.PassP2.ToString() };
                            SaveExportResult(value);
                        }
                    }      
            }
            else if (child.Text.Contains("Pass w5"))
            {
                ret = iECLocalPortSetupClass.ReadPassW5(dlmsOper);
                    if (ret == true)
                    {
                        if (readType != Enum_ReadType.ReadType_onlyExport)
                        {
                            child.Text = "Pass w5:" + iECLocalPortSetupClass.PassW5.ToString();
                        }
                        if (readType != Enum_ReadType.ReadType_onlyShow)
                        {
                            string[] value = { "", "Pass w5:", iECLocalPortSetupClass.PassW5.ToString() };
                            SaveExportResult(value);
                        }
                    }  
            }
            // No matching label leaves ret false and the node's text unchanged.
            return ret;
        }

        /// <summary>
        /// Writes one local port parameter from the object in child.Tag to the device. The outcome
        /// text goes to msg, and child.Text is left unchanged. Unchecked children return true with
        /// an empty msg.
        /// </summary>
        public bool Set_IECLocalPortSetupClass(BLL.DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool RetFlag = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                // A wrong Tag type throws InvalidCastException, which the catch reports; a null
                // Tag goes to the else branch.
                Forms.Configure.IECLocalPortSetupClass iECLocalPortSetupClass = (Forms.Configure.IECLocalPortSetupClass)child.Tag;
                if (iECLocalPortSetupClass != null)
                {

                    if (child.Text.Contains("Default mode"))
                    {
                        RetFlag = iECLocalPortSetupClass.SetDefaultMode(dlmsOper);
                        // With a successful write, msg reads 'Set Default mode OK', a line break,
                        // then 'Default mode:' followed by the object's DefaultMode text.
                        msg = "Set Default mode " + (RetFlag ? "OK" : "Failed") + "\n  Default mode:" + iECLocalPortSetupClass.DefaultMode.ToString();
                    }
                    else if (child.Text.Contains("Default baud"))
                    {
                        RetFlag = iECLocalPortSetupClass.SetDefaultBaud(dlmsOper);
                        msg = "Set Default baud " + (RetFlag ? "OK" : "Failed") + "\n  Default baud:" +iECLocalPortSetupClass.DefaultBaud.ToString();
                    }
                    else if (child.Text.Contains("Prop baud"))
                    {
                        RetFlag = iECLocalPortSetupClass.SetPropBaud(dlmsOper);
                        msg = "Set Prop baud " + (RetFlag ? "OK" : "Failed") + "\n  Prop baud:" + iECLocalPortSetupClass.PropBaud.ToString();
                    }
                    else if (child.Text.Contains("Response time"))
                    {
                        RetFlag = iECLocalPortSetupClass.SetResponseTime(dlmsOper);
                        msg = "Set Response time " + (RetFlag ? "OK" : "Failed") + "\n  Response time:" + iECLocalPortSetupClass.ResponseTime.ToString();
                    }
                    else if (child.Text.Contains("Device address"))
                    {
                        RetFlag = iECLocalPortSetupClass.SetDeviceAddress(dlmsOper);
                        msg = "Set Device address " + (RetFlag ? "OK" : "Failed") + "\n  Device address:" + iECLocalPortSetupClass.DeviceAddr.ToString();
                    }
                    else if (child.Text.Contains("Pass p1"))
                    {
                        RetFlag = iECLocalPortSetupClass.SetPassP1(dlmsOper);
                        msg = "Set Pass p1 " + (RetFlag ? "OK" : "Failed") + "\n  Pass p1:" + iECLocalPortSetupClass.PassP1.ToString();
                    }
                    else if (child.Text.Contains("Pass p2"))
                    {
                        RetFlag = iECLocalPortSetupClass.SetPassP2(dlmsOper);
                        msg = "Set Pass p2 " + (RetFlag ? "OK" : "Failed") + "\n  Pass p2:" + iECLocalPortSetupClass.PassP2.ToString();
                    }
                    else if (child.Text.Contains("Pass w5"))
                    {
                        RetFlag = iECLocalPortSetupClass.SetPassW5(dlmsOper);
                        msg = "Set Pass w5 " + (RetFlag ? "OK" : "Failed") + "\n  Pass w5:" + iECLocalPortSetupClass.PassW5.ToString();
                    }
                }
                else
                {
                    RetFlag = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the cast or from the Set call replace msg with the exception
                // message, and the result is false.
                msg = " Set failed: " + ex.Message;
                RetFlag = false;
            }

            // A checked child whose label matches none of the eight names returns false with msg
            // left empty.
            return RetFlag;
        }

        /// <summary>
        /// Resets a decorated local port label to its bare name; for example 'Prop baud:' followed
        /// by a value becomes 'Prop baud'. Labels matching no name are left untouched.
        /// </summary>
        public void InitRefreshTreeNode_IECLocalPortSetupClass(TreeNode child)
        {
            if (child.Text.Contains("Default mode"))
            {
                child.Text = "Default mode";
            }
            else if (child.Text.Contains("Default baud"))
            {
                child.Text = "Default baud";
            }
            else if (child.Text.Contains("Prop baud"))
            {
                child.Text = "Prop baud";
            }
            else if (child.Text.Contains("Response time"))
            {
                child.Text = "Response time";
            }
            else if (child.Text.Contains("Device address"))
            {
                child.Text = "Device address";
            }
            else if (child.Text.Contains("Pass p1"))
            {
                child.Text = "Pass p1";
            }
            else if (child.Text.Contains("Pass p2"))
            {
                child.Text = "Pass p2";
            }
            else if (child.Text.Contains("Pass w5"))
            {
                child.Text = "Pass w5";
            }
        }

        /// <summary>
        /// 生成xml文件
        /// </summary>
        public XmlElement CreateXmlElement_IECLocalPortSetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            // Same Function/Item layout as the HDLC export, typed 'IECLocalPortSetupClass' and
            // listing the eight local port names; the local port loader reads back exactly this
            // shape.
            XmlElement functionele = xmldoc.CreateElement("Function");
            SetAttributeNode(functionele, treenode.Text, nodeclass.tItle, "IECLocalPortSetupClass", treenode.Checked);
            //Node
            Forms.Configure.IECLocalPortSetupClass iecLocalPortSetupClass = (Forms.Configure.IECLocalPortSetupClass)nodeclass.baseClass;
            // Without children no Item is written, and loading such an element throws when the
            // loader reaches itemnode.FirstChild.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement nodeele = xmldoc.CreateElement("Item");
                nodeele.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                SetAttribute(nodeele, treenode, "Default mode", "");
                SetAttribute(nodeele, treenode, "Default baud", "");
                SetAttribute(nodeele, treenode, "Prop baud", "");
                SetAttribute(nodeele, treenode, "Response time", "");
                SetAttribute(nodeele, treenode, "Device address", "");
                SetAttribute(nodeele, treenode, "Pass p1", "");
                SetAttribute(nodeele, treenode, "Pass p2", "");
                SetAttribute(nodeele, treenode, "Pass w5", "");

                using (System.IO.MemoryStream guiYueTriff_xml = new System.IO.MemoryStream())
                {

                    // The serializer type must match the type the loader deserializes, or the
                    // round trip fails.
                    System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(Forms.Configure.IECLocalPortSetupClass));
                    xml.Serialize(guiYueTriff_xml, iecLocalPortSetupClass);
                    // Replaces the contents of xmldoc with the serialized object, so its root can
                    // be appended.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(guiYueTriff_xml.ToArray()));
                    // Moving the root into Item leaves xmldoc without a root and makes the
                    // serialized object Item's first child, where the loader looks for it.
                    nodeele.AppendChild(xmldoc.DocumentElement);
                }
                functionele.AppendChild(nodeele);
            }
            return functionele;
        }
        #endregion


        #region UnbalanceLoadDetectionClass
        /// <summary>
        /// A single child labelled 'Unbalance Load Detection' covers both settings, minimum current
        /// and threshold, which are read and written together through unbanloaddection.
        /// </summary>
        public void CreateTreeNode_UnbalanceLoadDetectionClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);
            TreeNode child = new TreeNode();
            child.Text = "Unbalance Load Detection";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }
        /// <summary>
        /// 加载treenode类，再从xml中填值到类
        /// </summary>
        public bool LoadXmlCreateTreeNode_UnbalanceLoadDetectionClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            // Mirrors the local port loader with one child: the Function element's first child
            // must be Item, and Item's first child the serialized UnbalanceLoadDetectionClass from
            // FID2. Errors are thrown to the caller and true is returned otherwise.
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode itemnode = xmlnode.FirstChild;
                XmlNode calssnode = itemnode.FirstChild;
                SmartSet.Forms.FID2.UnbalanceLoadDetectionClass unbalanceLoadDetectionClass = new SmartSet.Forms.FID2.UnbalanceLoadDetectionClass();
                if (calssnode != null)
                {
                    //xml2class
                    using (System.IO.MemoryStream cj_xml = new System.IO.MemoryStream())
                    {
                        System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                        xd.LoadXml(calssnode.OuterXml);
                        System.Xml.Serialization.XmlSerializer xml = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.FID2.UnbalanceLoadDetectionClass));
                        xd.Save(cj_xml);
                        // Rewinds after Save so Deserialize reads from the beginning of the
                        // stream.
                        cj_xml.Position = 0;
                        unbalanceLoadDetectionClass = (SmartSet.Forms.FID2.UnbalanceLoadDetectionClass)xml.Deserialize(cj_xml);
                        nodeclass.baseClass = unbalanceLoadDetectionClass;
                    }
                }
                treenode.Tag = nodeclass;
                TreeNode child = new TreeNode();
                child.Text = "Unbalance Load Detection";
                // Only the single child's checked state is looked up, by its label text.
                bool Checked = GetIsChecked_ByXml(itemnode, child.Text);
                if (Checked)
                {
                    // For example, with MeterAmpere 5 and UnbalanceThreshold 20 the label becomes
                    // 'Unbalance Load Detection:  Minimum current(A):5,
                    // Unbalance_Threshold(%):20'.
                    child.Text = "Unbalance Load Detection:  " + string.Format("Minimum current(A):{0}, Unbalance_Threshold(%):{1}", unbalanceLoadDetectionClass.unbanloaddection.MeterAmpere, unbalanceLoadDetectionClass.unbanloaddection.UnbalanceThreshold);

                }
                child.Checked = Checked;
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
        /// Reads both unbalance settings in one call and shows or exports them as one formatted
        /// string; readType chooses relabelling, export or both as in the other refresh methods.
        /// </summary>
        public bool RefreshTreeNode_UnbalanceLoadDetectionClass(BLL.DLMSOperator dlmsOper, TreeNode child, Forms.FID2.UnbalanceLoadDetectionClass unbalanceLoadDetectionClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool ret = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = unbalanceLoadDetectionClass;
            }
            // The decorated label still contains the name, so this matches on every later call
            // too.
            if (child.Text.Contains("Unbalance Load Detection"))
            {
                ret = unbalanceLoadDetectionClass.ReadUnbalanceLoadDetection(dlmsOper);
                if (ret == true)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Unbalance Load Detection:  " + string.Format("Minimum current(A):{0}, Unbalance_Threshold(%):{1}", unbalanceLoadDetectionClass.unbanloaddection.MeterAmpere, unbalanceLoadDetectionClass.unbanloaddection.UnbalanceThreshold);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // The value cell holds only the formatted pair; the label prefix sits in
                        // its own cell.
                        string[] value = { "", "Unbalance Load Detection:  ", string.Format("Minimum current(A):{0}, Unbalance_Threshold(%):{1}", unbalanceLoadDetectionClass.unbanloaddection.MeterAmpere, unbalanceLoadDetectionClass.unbanloaddection.UnbalanceThreshold) };
                        SaveExportResult(value);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes both unbalance settings in one call; the result text goes to msg, the label is
        /// unchanged, and an unchecked child returns true without device traffic.
        /// </summary>
        public bool Set_UnbalanceLoadDetectionClass(BLL.DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool RetFlag = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                Forms.FID2.UnbalanceLoadDetectionClass unbalanceLoadDetectionClass = (SmartSet.Forms.FID2.UnbalanceLoadDetectionClass)child.Tag;
                if (unbalanceLoadDetectionClass != null)
                {
                    if (child.Text.Contains("Unbalance Load Detection"))
                    {
                        RetFlag = unbalanceLoadDetectionClass.SetUnbalanceLoadDetection(dlmsOper);
                        // msg ends with the object's current current and threshold in the same
                        // format as the label, after the OK or Failed line.
                        msg = "Set Unbalance Load Detection " + (RetFlag ? "OK" : "Failed") + "\n  Unbalance Load Detection:  " + string.Format("Minimum current(A):{0}, Unbalance_Threshold(%):{1}", unbalanceLoadDetectionClass.unbanloaddection.MeterAmpere, unbalanceLoadDetectionClass.unbanloaddection.UnbalanceThreshold);
                      
                    }
                }
                else
                {
                    RetFlag = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                // A wrong Tag type or a failing Set call ends here, with the exception message in
                // msg.
                msg = " Set failed: " + ex.Message;
                RetFlag = false;
            }

            // A checked child whose label lacks the name returns false with msg left empty.
            return RetFlag;
        }

        /// <summary>
        /// Drops the formatted values so only the bare name remains, ready for the next read.
        /// </summary>
        public void InitRefreshTreeNode_UnbalanceLoadDetectionClass(TreeNode child)
        {
            if (child.Text.Contains("Unbalance Load Detection"))
            {
                child.Text = "Unbalance Load Detection";
            }
        }

        #endregion

    }
}

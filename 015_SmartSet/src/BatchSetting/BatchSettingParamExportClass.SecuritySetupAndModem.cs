/*
 * Builds, reloads, saves, reads and writes the tree nodes for a security setup object and a modem
 * configuration object in the batch-setting tree, and formats event-log status-word bits as
 * tooltip or export text. Each object node gets children with fixed labels; the security children
 * are gated by Global.CheckRight indices 2 to 6. Each child's Tag holds the node's object, and its
 * label text is the key that decides, via Contains, which attribute a refresh or set call handles.
 * Refresh methods read one attribute through DLMSOperator and, depending on Enum_ReadType, put the
 * value into the label, add rows through SaveExportResult, or both; Set methods write a checked
 * child's attribute and build a result message. InitRefresh methods strip values back to bare
 * labels, and CreateXmlElement and LoadXmlCreateTreeNode store and rebuild a node with its object
 * serialized by XmlSerializer inside an Item element.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;
using Utils;

namespace SmartSet.BatchSetting
{
    /// <summary>
    /// 参数导出相关
    /// </summary>
    public partial class BatchSettingParamExportClass
    {
        /// <summary>
        /// EventLogStatusWordParamClass
        /// </summary>
        /// <param name="title"></param>
        /// <param name="listOccur"></param>
        /// <param name="listSent"></param>
        /// <returns></returns>
        private string GetToolTipText_EventLogFilterDetailClass_Normal(string title,
                                                                       StateWordRec[] listOccur,
                                                                       StateWordRec[] listSent)
        {
            // The tooltip starts with the given title and a "Details:" line, then lists the occur
            // records and the sent records under separate dashed headers, one line per record in
            // array order.
            string toolTipText = title + "\n" + "Details:" + "\n";
            toolTipText += "----------Occur----------" + "\n";
            foreach (var o in listOccur)
            {
                // Each record becomes one fixed-width line: Value '1' reads "True" and any other
                // character reads "False", padded to 8, and the bit number is padded to 4. For
                // Value '1', Bit 5, Name "X" the line is "True     Bit:5     Description:X".
                // PadRight never truncates, so a longer value pushes the later columns right.
                toolTipText += string.Format("{0} Bit:{1}  Description:{2}\n", (o.Value == '1' ? "True" : "False").PadRight(8),
                                    o.Bit.ToString().PadRight(4), o.Name);
            }

            // The sent section uses the same line format, so both halves line up in a monospaced
            // tooltip.
            toolTipText += "----------Sent ----------" + "\n";
            foreach (var s in listSent)
            {
                toolTipText += string.Format("{0} Bit:{1}  Description:{2}\n", (s.Value == '1' ? "True" : "False").PadRight(8),
                                    s.Bit.ToString().PadRight(4), s.Name);
            }
            return toolTipText;
        }

        /// <summary>
        /// EventLogStatusWordParamClass
        /// </summary>
        /// <param name="listOccur"></param>
        /// <param name="listSent"></param>
        private void Export_EventLogFilterDetailClass_Normal(StateWordRec[] listOccur,
                                                             StateWordRec[] listSent)
        {
            // Writes the same records as export rows instead of a tooltip: a section row with an
            // empty first cell, then one row per record whose third cell holds the formatted text.
            // Unlike the tooltip lines, each cell keeps its trailing "\n".
            SaveExportResult(new string[] { "", "Occur" });
            // An empty listOccur yields only the "Occur" header row, and the "Sent" section is
            // still written after it.
            foreach (var o in listOccur)
            {
                // The two leading cells, "" and " ", indent the record text under its section
                // header.
                SaveExportResult(new string[] { "", " ", 
                                    string.Format("{0} Bit:{1}  Description:{2}\n", (o.Value == '1' ? "True" : "False").PadRight(8),
                                    o.Bit.ToString().PadRight(4), o.Name) });
            }
            SaveExportResult(new string[] { "", "Sent" });
            foreach (var s in listSent)
            {
                SaveExportResult(new string[] { "", " ", 
                                    string.Format("{0} Bit:{1}  Description:{2}\n", (s.Value == '1' ? "True" : "False").PadRight(8),
                                    s.Bit.ToString().PadRight(4), s.Name) });
            }
        }

        #region SecuritySetupClass
        /// <summary>
        /// SecuritySetupClass
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        public void CreateTreeNode_SecuritySetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            // The child labels are the keys that RefreshTreeNode_SecuritySetupClass,
            // Set_SecuritySetupClass and InitRefreshTreeNode_SecuritySetupClass match with
            // Contains, and the names saved by CreateXmlElement_SecuritySetupClass, so all of them
            // must stay in step.
            BaseClass myClass = nodeclass.baseClass;
            treenode.Text = GetTreeNodeText(nodeclass);

            // Each child is added only when Global.CheckRight accepts its index in lstRight: 2 for
            // policy, 3 for suite, 4 for client title, 5 for server title and 6 for certificates.
            // Each child gets its own TreeNode, but each Tag is the same nodeclass.baseClass
            // object, so reads and sets on any child act on one shared instance.
            TreeNode child = new TreeNode();
            if (Global.CheckRight(myClass.lstRight, 2))
            {
                child.Text = "Security policy";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(myClass.lstRight, 3))
            {
                child = new TreeNode();
                child.Text = "Security suite";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(myClass.lstRight, 4))
            {
                child = new TreeNode();
                child.Text = "Client system title";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(myClass.lstRight, 5))
            {
                child = new TreeNode();
                child.Text = "Server system title";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(myClass.lstRight, 6))
            {
                child = new TreeNode();
                child.Text = "Certificates";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
        }

        /// <summary>
        /// SecuritySetupClass
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="xmlnode"></param>
        /// <param name="nodeclass"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_SecuritySetupClass(TreeNode treenode, System.Xml.XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // Expects an element with a Name attribute whose first child is the Item element.
                // A missing attribute or child raises NullReferenceException, which the catch
                // passes on to the caller.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                System.Xml.XmlNode xmlItem = xmlnode.FirstChild;

                // The first child of Item is taken as the serialized SecuritySetupClass. Without
                // it, a default instance is used for the rights checks and the display, and
                // nodeclass.baseClass keeps whatever it already held.
                System.Xml.XmlNode xmlBase = xmlItem.FirstChild;
                SecuritySetupClass myClass = new SecuritySetupClass();
                if (xmlBase != null)
                {
                    // The element is copied into its own XmlDocument and saved to a memory stream.
                    // The stream is rewound to position 0 so the serializer reads from the start,
                    // and the deserialized object replaces nodeclass.baseClass.
                    using (MemoryStream stream = new MemoryStream())
                    {
                        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                        xmlDoc.LoadXml(xmlBase.OuterXml);
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SecuritySetupClass));
                        xmlDoc.Save(stream);
                        stream.Position = 0;
                        myClass = (SecuritySetupClass)serializer.Deserialize(stream);
                        nodeclass.baseClass = myClass;
                    }
                }
                // The parent node's Tag is the NodeClass wrapper, while each child's Tag below is
                // the object itself, which is the type Set_SecuritySetupClass casts to.
                treenode.Tag = nodeclass;

                TreeNode child = new TreeNode();

                bool IsChecked = false;
                // The children follow the same rights gating as CreateTreeNode_SecuritySetupClass.
                // The check state is looked up with the bare label before Text gains a value
                // suffix, so the lookup name matches the label passed to SetAttribute in
                // CreateXmlElement_SecuritySetupClass. A checked child shows the value stored in
                // the file, such as "Security policy:" followed by the policy value.
                if (Global.CheckRight(myClass.lstRight, 2))
                {
                    child.Text = "Security policy";
                    IsChecked = GetIsChecked_ByXml(xmlItem, child.Text);
                    if (IsChecked)
                    {
                        child.Text = "Security policy:" + myClass.SecurityPolicy.ToString();
                    }
                    child.Checked = IsChecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }
                if (Global.CheckRight(myClass.lstRight, 3))
                {
                    child = new TreeNode();
                    child.Text = "Security suite";
                    IsChecked = GetIsChecked_ByXml(xmlItem, child.Text);
                    if (IsChecked)
                    {
                        child.Text = "Security suite:" + myClass.SecuritySuite.ToString();
                    }
                    child.Checked = IsChecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }
                if (Global.CheckRight(myClass.lstRight, 4))
                {
                    child = new TreeNode();
                    child.Text = "Client system title";
                    IsChecked = GetIsChecked_ByXml(xmlItem, child.Text);
                    if (IsChecked)
                    {
                        child.Text = "Client system title:" + myClass.ClientSystemTitle;
                    }
                    child.Checked = IsChecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }
                if (Global.CheckRight(myClass.lstRight, 5))
                {
                    child = new TreeNode();
                    child.Text = "Server system title";
                    IsChecked = GetIsChecked_ByXml(xmlItem, child.Text);
                    if (IsChecked)
                    {
                        child.Text = "Server system title:" + myClass.ServerSystemTitle;
                    }
                    child.Checked = IsChecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }
                if (Global.CheckRight(myClass.lstRight, 6))
                {
                    child = new TreeNode();
                    child.Text = "Certificates";
                    IsChecked = GetIsChecked_ByXml(xmlItem, child.Text);
                    // For certificates the label shows only the count, and the full table goes
                    // into the tooltip.
                    if (IsChecked)
                    {
                        child.Text = GetText_SecuritySetupClass_Certificates(myClass);
                        child.ToolTipText = GetToolTipText_SecuritySetupClass_Certificates(myClass);
                    }
                    child.Checked = IsChecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure reaches the caller, so the method returns true only after every
                // permitted child has been built.
                throw ex;
            }
        }

        #region
        /// <summary>
        /// GetText_SecuritySetupClass_Certificates
        /// </summary>
        /// <param name="myClass"></param>
        /// <returns></returns>
        private string GetText_SecuritySetupClass_Certificates(SecuritySetupClass myClass)
        {
            // Builds the label "Certificates:Count=N"; a null list and an empty list both give
            // "Count=0", and three entries give "Certificates:Count=3".
            string title = "Certificates:";
            if (myClass.Certificates == null || myClass.Certificates.Count == 0)
            {
                title += "Count=0";
            }
            else
            {
                title += "Count=" + myClass.Certificates.Count;
            }
            return title;
        }
        /// <summary>
        /// GetToolTipText_SecuritySetupClass_Certificates
        /// </summary>
        /// <param name="myClass"></param>
        /// <returns></returns>
        private string GetToolTipText_SecuritySetupClass_Certificates(SecuritySetupClass myClass)
        {
            // The tooltip opens with a newline and then the count. With entries it adds a header
            // and one row per certificate, numbered from 1, with the number padded to 6 and every
            // other column to 30 characters. Longer values are not cut, so they shift the columns
            // to their right.
            string title = "\nCertificates:";
            if (myClass.Certificates == null || myClass.Certificates.Count == 0)
            {
                title += "Count=0";
            }
            else
            {
                title += "Count=" + myClass.Certificates.Count + "\n";
                title += "No.".PadRight(6)
                        + "certificate_entity".PadRight(30)
                        + "certificate_type".PadRight(30)
                        + "serial_number".PadRight(30)
                        + "issuer".PadRight(30)
                        + "subject".PadRight(30)
                        + "subject_alt_name".PadRight(30)
                        + "\n";
                int i = 1;
                foreach (certificate_info certificate in myClass.Certificates)
                {
                    string certificate_entity = string.Empty;
                    // Entity bytes 0 to 3 map to labelled text; any other value leaves the cell
                    // empty.
                    switch (certificate.certificate_entity)
                    {
                        case (byte)certificate_entitys.server:
                            certificate_entity = "(0) server";
                            break;
                        case (byte)certificate_entitys.client:
                            certificate_entity = "(1) client";
                            break;
                        case (byte)certificate_entitys.certification_authority:
                            certificate_entity = "(2) certification authority";
                            break;
                        case (byte)certificate_entitys.other:
                            certificate_entity = "(3) other";
                            break;
                    }
                    string certificate_type = string.Empty;
                    // The type byte is mapped to text the same way, and a value matching no case
                    // leaves the cell empty.
                    switch (certificate.certificate_type)
                    {
                        case (byte)certificate_entitys.digital_signature:
                            certificate_type = "(0) digital signature";
                            break;
                        case (byte)certificate_entitys.key_agreement:
                            certificate_type = "(1) key agreement";
                            break;
                        case (byte)certificate_entitys.TLS:
                            certificate_type = "(2) TLS";
                            break;
                        case (byte)certificate_entitys.other:
                            certificate_type = "(3) other";
                            break;
                    }
                    // i is advanced after use, so rows read 1, 2, 3 in list order.
                    title = title
                    + (i++).ToString().PadRight(6)
                    + certificate_entity.PadRight(30)
                    + certificate_type.PadRight(30)
                    + certificate.serial_number.PadRight(30)
                    + certificate.issuer.PadRight(30)
                    + certificate.subject.PadRight(30)
                    + certificate.subject_alt_name.PadRight(30)
                    + "\n";
                }
            }
            return title;
        }
        #endregion

        #region 
        /// <summary>
        /// SecuritySetupClass
        /// </summary>
        /// <param name="myClass"></param>
        private void Export_SecuritySetupClass_Certificates(SecuritySetupClass myClass)
        {
            // With no certificates, a single null row is passed to SaveExportResult and nothing
            // else is written.
            if (myClass.Certificates == null || myClass.Certificates.Count == 0)
            {
                this.SaveExportResult(null);
                return;
            }
            else
            {
                // Otherwise it writes a "Certificates:" row, a header row and one row per
                // certificate. The leading empty cell keeps the columns one step in, as in the
                // other export rows here.
                SaveExportResult(new string[] { "Certificates:" });
                SaveExportResult(new string[] { "", 
                        "No.", 
                        "certificate_entity", 
                        "certificate_type", 
                        "serial_number", 
                        "issuer", 
                        "subject", 
                        "subject_alt_name" });

                int i = 1;
                foreach (certificate_info certificate in myClass.Certificates)
                {
                    string certificate_entity = string.Empty;
                    // This is the same byte-to-text mapping as the tooltip, so the exported and
                    // displayed certificate tables agree.
                    switch (certificate.certificate_entity)
                    {
                        case (byte)certificate_entitys.server:
                            certificate_entity = "(0) server";
                            break;
                        case (byte)certificate_entitys.client:
                            certificate_entity = "(1) client";
                            break;
                        case (byte)certificate_entitys.certification_authority:
                            certificate_entity = "(2) certification authority";
                            break;
                        case (byte)certificate_entitys.other:
                            certificate_entity = "(3) other";
                            break;
                    }
                    string certificate_type = string.Empty;
                    switch (certificate.certificate_type)
                    {
                        case (byte)certificate_entitys.digital_signature:
                            certificate_type = "(0) digital signature";
                            break;
                        case (byte)certificate_entitys.key_agreement:
                            certificate_type = "(1) key agreement";
                            break;
                        case (byte)certificate_entitys.TLS:
                            certificate_type = "(2) TLS";
                            break;
                        case (byte)certificate_entitys.other:
                            certificate_type = "(3) other";
                            break;
                    }

                    // Values are exported unpadded, one per cell, numbered from 1.
                    SaveExportResult(new string[] { "", 
                        (i++).ToString(), 
                        certificate_entity, 
                        certificate_type, 
                        certificate.serial_number, 
                        certificate.issuer, 
                        certificate.subject, 
                        certificate.subject_alt_name });
                }
            }
        }
        #endregion 

        /// <summary>
        /// SecuritySetupClass
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        public bool RefreshTreeNode_SecuritySetupClass(DLMSOperator dlmsOper, TreeNode child, SecuritySetupClass securitySetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // Reads one attribute, chosen by the label text the child carries, and returns the
            // read result. It also returns false when the label matches none of the five.
            bool result = false;
            // ReadType_onlyExport leaves the node untouched, both Tag and Text; ReadType_onlyShow
            // skips the export rows; any other read type does both. The passed object replaces the
            // child's Tag, so a later Set_SecuritySetupClass uses the freshly read values.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = securitySetupClass;
            }
            // Labels are tested in this order with Contains, which works both on bare labels and
            // on labels that already carry a value.
            if (child.Text.Contains("Security policy"))
            {
                result = securitySetupClass.ReadSecurityPolicy(dlmsOper);
                // On a failed read nothing is shown or exported, and the label keeps its previous
                // text.
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Security policy:" + securitySetupClass.SecurityPolicy.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Each export row has an empty first cell, then the label, then the value.
                        SaveExportResult(new string[] { "", "Security policy:", securitySetupClass.SecurityPolicy.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Security suite"))
            {
                result = securitySetupClass.ReadSecuritySuite(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Security suite:" + securitySetupClass.SecuritySuite.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Security suite:", securitySetupClass.SecuritySuite.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Client system title"))
            {
                result = securitySetupClass.ReadClientSystemTitle(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Client system title:" + securitySetupClass.ClientSystemTitle.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Client system title:", securitySetupClass.ClientSystemTitle.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Server system title"))
            {
                result = securitySetupClass.ReadServerSystemTitle(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Server system title:" + securitySetupClass.ServerSystemTitle.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Server system title:", securitySetupClass.ServerSystemTitle.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Certificates"))
            {
                // Certificates are shown as a count plus a tooltip, and exported as a table
                // through Export_SecuritySetupClass_Certificates.
                result = securitySetupClass.ReadCertificates(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = GetText_SecuritySetupClass_Certificates(securitySetupClass);
                        child.ToolTipText = GetToolTipText_SecuritySetupClass_Certificates(securitySetupClass);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        Export_SecuritySetupClass_Certificates(securitySetupClass);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// SecuritySetupClass
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool Set_SecuritySetupClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            // Writes the attribute named by the checked child's label from the object in its Tag,
            // and reports the outcome in msg.
            bool result = false;
            msg = string.Empty;
            // An unchecked child counts as success with an empty message, so a batch run passes
            // over it without failing.
            if (!child.Checked)
                return true;
            try
            {
                // A Tag holding another type throws on the cast. The catch turns that, and any
                // exception from the write, into false with " Set failed: " and the exception
                // message.
                SecuritySetupClass myClass = (SecuritySetupClass)child.Tag;
                if (myClass != null)
                {
                    if (child.Text.Contains("Security policy"))
                    {
                        result = myClass.SetSecurityPolicy(dlmsOper);
                        // The message shows the label, OK or Failed, and the value that was sent,
                        // whatever the outcome of the write.
                        msg = "Set " + child.Text + (result ? " OK" : " Failed") + "\n  Security policy:" + myClass.SecurityPolicy.ToString();
                    }
                    else if (child.Text.Contains("Security suite"))
                    {
                        result = myClass.SetSecuritySuite(dlmsOper);
                        msg = "Set " + child.Text + (result ? " OK" : " Failed") + "\n  Security suite:" + myClass.SecuritySuite.ToString();
                    }
                    else if (child.Text.Contains("Client system title"))
                    {
                        result = myClass.SetClientSystemTitle(dlmsOper);
                        msg = "Set " + child.Text + (result ? " OK" : " Failed") + "\n  Client system title:" + myClass.ClientSystemTitle.ToString();
                    }
                    else if (child.Text.Contains("Server system title"))
                    {
                        result = myClass.SetServerSystemTitle(dlmsOper);
                        msg = "Set " + child.Text + (result ? " OK" : " Failed") + "\n  Server system title:" + myClass.ServerSystemTitle.ToString();
                    }
                    else if (child.Text.Contains("Certificates"))
                    {
                        result = myClass.SetCertificates(dlmsOper);

                        // For certificates the message embeds the certificate tooltip table, which
                        // starts with its own newline.
                        msg = "Set " + child.Text + (result ? " OK" : " Failed") + "\n  " + GetToolTipText_SecuritySetupClass_Certificates(myClass);
                    }
                }
                else
                {
                    // A null Tag gives false with a fixed error message.
                    result = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// SecuritySetupClass
        /// </summary>
        /// <param name="child"></param>
        public void InitRefreshTreeNode_SecuritySetupClass(TreeNode child)
        {
            // Strips the value suffix added by a read or load, leaving the bare label; ToolTipText
            // is left as it is. Contains matches each label either way.
            if (child.Text.Contains("Security policy"))
            {
                child.Text = "Security policy";
            }
            else if (child.Text.Contains("Security suite"))
            {
                child.Text = "Security suite";
            }
            else if (child.Text.Contains("Client system title"))
            {
                child.Text = "Client system title";
            }
            else if (child.Text.Contains("Server system title"))
            {
                child.Text = "Server system title";
            }
            else if (child.Text.Contains("Certificates"))
            {
                child.Text = "Certificates";
            }
        }

        /// <summary>
        /// SecuritySetupClass
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public System.Xml.XmlElement CreateXmlElement_SecuritySetupClass(TreeNode treenode, NodeClass nodeclass, System.Xml.XmlDocument xmldoc)
        {
            // Writes an element for the node's attributes and, when the node has children, an Item
            // element holding an entry for each rights-permitted label, followed by the serialized
            // SecuritySetupClass. LoadXmlCreateTreeNode_SecuritySetupClass reads this shape back.
            System.Xml.XmlElement xmlfunction = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlfunction, treenode.Text, nodeclass.tItle, typeof(SecuritySetupClass).Name, treenode.Checked);

            SecuritySetupClass myClass = (SecuritySetupClass)nodeclass.baseClass;
            // A node with no children writes only the Function element, so the loader finds no
            // Item child for it.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                System.Xml.XmlElement xmltItem = xmldoc.CreateElement("Item");
                xmltItem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // The same rights indices as the tree builders decide which labels are saved. Each
                // label string must equal the one used in LoadXmlCreateTreeNode_SecuritySetupClass
                // for the check state to come back.
                if (Global.CheckRight(myClass.lstRight, 2))
                {
                    SetAttribute(xmltItem, treenode, "Security policy", "");
                }
                if (Global.CheckRight(myClass.lstRight, 3))
                {
                    SetAttribute(xmltItem, treenode, "Security suite", "");
                }
                if (Global.CheckRight(myClass.lstRight, 4))
                {
                    SetAttribute(xmltItem, treenode, "Client system title", "");
                }
                if (Global.CheckRight(myClass.lstRight, 5))
                {
                    SetAttribute(xmltItem, treenode, "Server system title", "");
                }
                if (Global.CheckRight(myClass.lstRight, 6))
                {
                    SetAttribute(xmltItem, treenode, "Certificates", "");
                }

                // LoadXml replaces whatever content the caller's xmldoc held. xmlfunction and
                // xmltItem are created by xmldoc but are not yet in its tree, so they survive, and
                // the parsed root is then moved under Item.
                using (MemoryStream stream = new MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SecuritySetupClass));
                    serializer.Serialize(stream, myClass);
                    // The bytes are decoded as UTF-8, the encoding the serializer wrote.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(stream.ToArray()));
                    xmltItem.AppendChild(xmldoc.DocumentElement);
                }
                xmlfunction.AppendChild(xmltItem);
            }
            return xmlfunction;
        }
        #endregion

        #region ModemConfiguratioClass
        /// <summary>
        /// ModemConfiguratioClass
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        public void CreateTreeNode_ModemConfiguratioClass(TreeNode treenode, NodeClass nodeclass)
        {
            // Unlike the security node, all three children are always added, each with its Tag set
            // to nodeclass.baseClass.
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode child = new TreeNode();
            child.Text = "Comm speed";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "Initialization string";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "Modem profile";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }

        /// <summary>
        /// ModemConfiguratioClass
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="xmlnode"></param>
        /// <param name="nodeclass"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_ModemConfiguratioClass(TreeNode treenode, System.Xml.XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // Uses the same XML layout as the security loader: a Name attribute, an Item first
                // child, and the serialized ModemConfiguratioClass as Item's first child. Without
                // that element a default instance is shown, and nodeclass.baseClass is left as it
                // was.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                System.Xml.XmlNode xmlItem = xmlnode.FirstChild;

                System.Xml.XmlNode xmlBase = xmlItem.FirstChild;
                ModemConfiguratioClass myClass = new ModemConfiguratioClass();
                if (xmlBase != null)
                {
                    // The serialized element is parsed on its own and deserialized from a stream
                    // rewound to position 0.
                    using (MemoryStream stream = new MemoryStream())
                    {
                        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                        xmlDoc.LoadXml(xmlBase.OuterXml);
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ModemConfiguratioClass));
                        xmlDoc.Save(stream);
                        stream.Position = 0;
                        myClass = (ModemConfiguratioClass)serializer.Deserialize(stream);
                        nodeclass.baseClass = myClass;
                    }
                }
                treenode.Tag = nodeclass;

                TreeNode child = new TreeNode();
                child.Text = "Comm speed";
                // The check state is looked up under the bare label before Text gains its value.
                var IsChecked = GetIsChecked_ByXml(xmlItem, child.Text);
                if (IsChecked)
                {
                    child.Text = "Comm speed:" + myClass.CommSpeed.ToString();
                }
                child.Checked = IsChecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Initialization string";
                IsChecked = GetIsChecked_ByXml(xmlItem, child.Text);
                if (IsChecked)
                {
                    // A checked initialization-string child shows a count, such as "Initialization
                    // string   Count:2". Only a non-empty list gets a tooltip, with one line per
                    // entry.
                    if (myClass.InitializationStrings == null || myClass.InitializationStrings.Count == 0)
                    {
                        child.Text = "Initialization string   " + "Count:0";
                    }
                    else
                    {
                        child.Text = "Initialization string   " + "Count:" + myClass.InitializationStrings.Count;
                        child.ToolTipText = GetToolTipText_InitializationStrings(child.Text, myClass);
                    }
                }
                child.Checked = IsChecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Modem profile";
                IsChecked = GetIsChecked_ByXml(xmlItem, child.Text);
                if (IsChecked)
                {
                    // The profile suffix is " ：  " followed by each entry and a comma, so entries
                    // "A" and "B" give "Modem profile ：  A,B,". An empty or null list leaves the
                    // bare label.
                    string title = string.Empty;
                    if (myClass.ModemProfile == null || myClass.ModemProfile.Count == 0)
                    {
                    }
                    else
                    {
                        title = " ：  ";
                        foreach (var item in myClass.ModemProfile)
                        {
                            title += item + ",";
                        }
                    }
                    child.Text = "Modem profile" + title;
                }
                child.Checked = IsChecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                return true;
            }
            catch (Exception ex)
            {
                // Failures reach the caller unchanged.
                throw ex;
            }
        }

        /// <summary>
        /// ModemConfiguratioClass
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <param name="modemConfiguratioClass"></param>
        /// <param name="readType"></param>
        public bool RefreshTreeNode_ModemConfiguratioClass(DLMSOperator dlmsOper, TreeNode child, ModemConfiguratioClass modemConfiguratioClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // Works like RefreshTreeNode_SecuritySetupClass: one read is chosen by label,
            // onlyExport leaves the node alone, and onlyShow skips export rows. It returns false
            // when the read fails or no label matches.
            bool result = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = modemConfiguratioClass;
            }
            if (child.Text.Contains("Comm speed"))
            {
                result = modemConfiguratioClass.ReadCommSpeed(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Comm speed:" + modemConfiguratioClass.CommSpeed.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Comm speed:", modemConfiguratioClass.CommSpeed.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Initialization string"))
            {
                result = modemConfiguratioClass.ReadInitializationString(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        // Display and export each check again for a null or empty list. Only a
                        // non-empty list gets a tooltip, and per-entry export rows after the count
                        // row.
                        if (modemConfiguratioClass.InitializationStrings == null || modemConfiguratioClass.InitializationStrings.Count == 0)
                        {
                            child.Text = "Initialization string   " + "Count:0";
                        }
                        else
                        {
                            child.Text = "Initialization string   " + "Count:" + modemConfiguratioClass.InitializationStrings.Count;
                            child.ToolTipText = GetToolTipText_InitializationStrings(child.Text, modemConfiguratioClass);
                        }
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        if (modemConfiguratioClass.InitializationStrings == null || modemConfiguratioClass.InitializationStrings.Count == 0)
                        {
                            SaveExportResult(new string[] { "", "Initialization string ", " " + "Count:0" });
                        }
                        else
                        {
                            SaveExportResult(new string[] { "", "Initialization string  ", " " + "Count:" + modemConfiguratioClass.InitializationStrings.Count });
                            Export_InitializationStrings(modemConfiguratioClass);
                        }
                    }
                }
            }
            else if (child.Text.Contains("Modem profile"))
            {
                result = modemConfiguratioClass.ReadModemProfile(dlmsOper);
                if (result)
                {
                    // The profile text is built once and used both for the label and for the
                    // export cell. An empty list gives an empty suffix and an empty export value.
                    string title = string.Empty;
                    if (modemConfiguratioClass.ModemProfile == null || modemConfiguratioClass.ModemProfile.Count == 0)
                    {
                    }
                    else
                    {
                        title += " ：  ";
                        foreach (var profile in modemConfiguratioClass.ModemProfile)
                        {
                            title += profile + ",";
                        }
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Modem profile" + title;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Modem profile", title });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// ModemConfiguratioClass
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool Set_ModemConfiguratioClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            // Follows the same pattern as Set_SecuritySetupClass: an unchecked child returns true
            // at once, and a failed cast or write is caught into " Set failed: ". Otherwise msg
            // reports the label, OK or Failed, and the value.
            bool result = false;
            msg = string.Empty;
            if (!child.Checked)
                return true;
            try
            {
                ModemConfiguratioClass myClass = (ModemConfiguratioClass)child.Tag;
                if (myClass != null)
                {
                    if (child.Text.Contains("Comm speed"))
                    {
                        result = myClass.SetCommSpeed(dlmsOper);
                        msg = "Set " + child.Text + (result ? " OK" : " Failed") + "\n  Comm speed:" + myClass.CommSpeed.ToString();
                    }
                    else if (child.Text.Contains("Initialization string"))
                    {
                        result = myClass.SetInitializationString(dlmsOper);
                        // With entries, the message includes the full tooltip, which repeats the
                        // child's label and lists every request, response and delay.
                        if (myClass.InitializationStrings == null || myClass.InitializationStrings.Count == 0)
                        {
                            msg = "Set " + child.Text + (result ? " OK" : " Failed") + "\n  " + "Initialization string   " + "Count:0";
                        }
                        else
                        {
                            msg = "Set " + child.Text + (result ? " OK" : " Failed") + "\n  " + GetToolTipText_InitializationStrings(child.Text, myClass);
                        }
                    }
                    else if (child.Text.Contains("Modem profile"))
                    {
                        result = myClass.SetModemProfile(dlmsOper);
                        // Builds the same " ：  " comma list as the display, such as "A,B,". An
                        // empty list adds nothing after "Modem profile".
                        string title = string.Empty;
                        if (myClass.ModemProfile == null || myClass.ModemProfile.Count == 0)
                        {
                        }
                        else
                        {
                            title = " ：  ";
                            foreach (var profile in myClass.ModemProfile)
                            {
                                title += profile + ",";
                            }
                        }
                        msg = "Set " + child.Text + (result ? " OK" : " Failed") + "\n  Modem profile" + title;
                    }
                }
                else
                {
                    result = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                result = false;
            }
            return result;
        }

        #region
        /// <summary>
        /// ModemConfiguratioClass
        /// </summary>
        /// <param name="title"></param>
        /// <param name="modemConfiguratioClass"></param>
        /// <returns></returns>
        private string GetToolTipText_InitializationStrings(string title,
                                                            ModemConfiguratioClass modemConfiguratioClass)
        {
            // Starts with the given title and a "Details:" line, then adds one line per
            // initialization string with its request, response and delay. The list is walked
            // without a null check, and each call here comes after a check that it has at least
            // one entry.
            string toolTipText = title + "\n" + "Details:" + "\n";
            foreach (var o in modemConfiguratioClass.InitializationStrings)
            {
                toolTipText += string.Format("Request:{0}, Response:{1}, DelayAfterResponse:{2}\n", o.Request, o.Response, o.DelayAfterResponse.ToString());
            }
            return toolTipText;
        }
        /// <summary>
        /// ModemConfiguratioClass
        /// </summary>
        /// <param name="modemConfiguratioClass"></param>
        private void Export_InitializationStrings(ModemConfiguratioClass modemConfiguratioClass)
        {
            // Writes one export row per entry with two empty leading cells, one level deeper than
            // the count row written before it.
            foreach (var o in modemConfiguratioClass.InitializationStrings)
            {
                SaveExportResult(new string[] { "", "",
                    string.Format("Request:{0}, Response:{1}, DelayAfterResponse:{2}",
                            o.Request, o.Response, o.DelayAfterResponse.ToString()) });
            }
        }
        #endregion

        /// <summary>
        /// ModemConfiguratioClass
        /// </summary>
        /// <param name="child"></param>
        public void InitRefreshTreeNode_ModemConfiguratioClass(TreeNode child)
        {
            // Also clears the tooltip, so a bare label carries no old initialization-string list.
            child.ToolTipText = "";
            if (child.Text.Contains("Comm speed"))
            {
                child.Text = "Comm speed";
            }
            else if (child.Text.Contains("Initialization string"))
            {
                child.Text = "Initialization string";
            }
            else if (child.Text.Contains("Modem profile"))
            {
                child.Text = "Modem profile";
            }
        }

        /// <summary>
        /// ModemConfiguratioClass
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public System.Xml.XmlElement CreateXmlElement_ModemConfiguratioClass(TreeNode treenode, NodeClass nodeclass, System.Xml.XmlDocument xmldoc)
        {
            System.Xml.XmlElement xmlfunction = xmldoc.CreateElement("Function");
            // Uses the same layout as the security version. All three labels are always saved,
            // because the modem children are not gated by rights.
            SetAttributeNode(xmlfunction, treenode.Text, nodeclass.tItle, typeof(ModemConfiguratioClass).Name, treenode.Checked);

            ModemConfiguratioClass myClass = (ModemConfiguratioClass)nodeclass.baseClass;
            // A node without children writes just the Function element.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                System.Xml.XmlElement xmltItem = xmldoc.CreateElement("Item");
                xmltItem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                SetAttribute(xmltItem, treenode, "Comm speed", "");
                SetAttribute(xmltItem, treenode, "Initialization string", "");
                SetAttribute(xmltItem, treenode, "Modem profile", "");

                // Same round trip as the security setup: the class is parsed into xmldoc, which
                // replaces its content, and the root is then adopted under Item. The same UTF-8
                // decoding applies.
                using (MemoryStream stream = new MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ModemConfiguratioClass));
                    serializer.Serialize(stream, myClass);
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(stream.ToArray()));
                    xmltItem.AppendChild(xmldoc.DocumentElement);
                }
                xmlfunction.AppendChild(xmltItem);
            }
            return xmlfunction;
        }
        #endregion
    }
}

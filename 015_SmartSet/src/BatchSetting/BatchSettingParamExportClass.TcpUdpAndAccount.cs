/*
 * Links two parameter objects, a TCP-UDP setup and an account (credit module), to WinForms tree
 * nodes so they can be read, written, exported to XML and reloaded in batch. Each attribute is a
 * child TreeNode whose Text holds a label, sometimes followed by ":" and the last value. The
 * refresh, set and init methods find the attribute by searching that text for the label, so the
 * labels used when nodes are built must match the ones the dispatchers test. Refresh methods read
 * one attribute through the DLMSOperator and, depending on Enum_ReadType, update the node text,
 * pass the value to SaveExportResult, or do both. The parameter object rides in TreeNode.Tag,
 * where the set and export methods later pick it up; the account builders give every child the
 * same object.
 */
using System.Linq;
using System.Windows.Forms;
using BLL;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DateFormt;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ClassTemplate;
namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region 企业表TCP-UDP setup(0-0:25.0.0.255)
        /// <summary>
        /// Reads the one TCP-UDP attribute named in child.Text and returns whether it succeeded, or
        /// false when the text matches no label. readType picks where the value goes:
        /// ReadType_onlyShow changes only the node text, ReadType_onlyExport only calls
        /// SaveExportResult and leaves the node's Text and Tag alone, and any other value does
        /// both. When issavetobin is true, the value just read is also written back. Example: a
        /// node with Text "MSS:1460" in onlyShow mode reads MSS again, and its text becomes "MSS:"
        /// followed by the new value.
        /// </summary>
        public bool RefreshTreeNode_TcpUdpSetupClass(BLL.DLMSOperator dlmsOper, TreeNode child,
            TcpUdpSetupClass tcpUdpSetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
        {
            bool bIsok = false;
            // Tagging the node with the passed object lets Set_TcpUdpSetupClass later cast
            // child.Tag and send the values just read; export-only runs keep whatever Tag the node
            // already had.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = tcpUdpSetupClass;
            }
            // Contains is used rather than equality, so the match still works after an earlier
            // refresh appended ":value" to the label. The first branch whose label is found wins.
            if (child.Text.Contains("TCP-UDP port"))
            {
                bIsok = tcpUdpSetupClass.ReadTcpUdpPort(dlmsOper);
                // On a failed read nothing is shown, exported or written back, and the node keeps
                // its previous text.
                if (bIsok)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "TCP-UDP port" + ":" + tcpUdpSetupClass.PortTcpUdp.ToString();
                    }
                    // SaveExportResult gets the label with its colon and the value as separate
                    // arguments; every call in this file passes an empty string first.
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "TCP-UDP port" + ":", tcpUdpSetupClass.PortTcpUdp.ToString());

                    }
                    if (issavetobin)
                    {
                        // The write-back result is ANDed into bIsok, so a read that succeeded
                        // still returns false if SetTcpUdpPort fails. Here the set call passes
                        // true as its second argument; Set_TcpUdpSetupClass passes false. Each
                        // branch below follows the same pattern.
                        bIsok = tcpUdpSetupClass.SetTcpUdpPort(dlmsOper,true) && bIsok;
                    }
                }
            }
            else if (child.Text.Contains("IP reference"))
            {
                // Same read, display, export and optional write-back sequence as the port branch;
                // IpReference is concatenated as it stands, without ToString.
                bIsok = tcpUdpSetupClass.ReadIPReference(dlmsOper);
                if (bIsok)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "IP reference" + ":" + tcpUdpSetupClass.IpReference;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "IP reference" + ":", tcpUdpSetupClass.IpReference);
                    }
                    if (issavetobin)
                    {
                        bIsok = tcpUdpSetupClass.SetIPReference(dlmsOper, true) && bIsok;
                    }
                }
            }
            else if (child.Text.Contains("MSS"))
            {
                bIsok = tcpUdpSetupClass.ReadMSS(dlmsOper);
                if (bIsok)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "MSS" + ":" + tcpUdpSetupClass.Mss.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "MSS" + ":", tcpUdpSetupClass.Mss.ToString());
                    }
                    if (issavetobin)
                    {
                        bIsok = tcpUdpSetupClass.SetMSS(dlmsOper, true) && bIsok;
                    }
                }
            }
            else if (child.Text.Contains("Nb of sim conn"))
            {
                bIsok = tcpUdpSetupClass.ReadNbOfSimConn(dlmsOper);
                if (bIsok)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Nb of sim conn" + ":" + tcpUdpSetupClass.NbOfSimConn.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Nb of sim conn" + ":", tcpUdpSetupClass.NbOfSimConn.ToString());
                    }
                    if (issavetobin)
                    {
                        bIsok = tcpUdpSetupClass.SetNbOfSimConn(dlmsOper, true) && bIsok;
                    }
                }
            }
            else if (child.Text.Contains("Inactivity time out"))
            {
                bIsok = tcpUdpSetupClass.ReadInactivityTimeOut(dlmsOper);
                if (bIsok)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Inactivity time out" + ":" + tcpUdpSetupClass.InactivityTimeOut.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Inactivity time out" + ":", tcpUdpSetupClass.InactivityTimeOut.ToString());
                    }
                    if (issavetobin)
                    {
                        bIsok = tcpUdpSetupClass.SetInactivityTimeOut(dlmsOper, true) && bIsok;
                    }
                }
            }
            // bIsok stays false both when no label matched and when the read failed, so the return
            // value does not tell these cases apart.
            return bIsok;
        }
        /// <summary>
        /// Writes one TCP-UDP attribute from the object stored in child.Tag, picking it by the same
        /// label search as the refresh, and describes the outcome in msg. The message has a status
        /// line, a newline, and an indented "label:value" line. That line shows the value held in
        /// the object whether the write succeeded or not, for example "Set MSS Failed", newline, "
        /// MSS:" and the value.
        /// </summary>
        public bool Set_TcpUdpSetupClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool bIsok = false;
            msg = string.Empty;
            // Unchecked nodes count as success and leave msg empty, so a batch run passes over
            // them without reporting an error.
            if (!child.Checked) return true;
            try
            {
                // A Tag of another type makes this cast throw InvalidCastException, which the
                // catch below turns into a " Set failed: " message. A null Tag passes the cast and
                // reaches the "Class is null" branch.
                TcpUdpSetupClass tcpUdpSetupClass = (TcpUdpSetupClass)child.Tag;
                if (tcpUdpSetupClass != null)
                {
                    // If the text contains none of the five labels, no branch runs and the method
                    // returns false with msg still empty.
                    if (child.Text.Contains("TCP-UDP port"))
                    {
                        bIsok = tcpUdpSetupClass.SetTcpUdpPort(dlmsOper, false);
                        if (bIsok)
                        {
                            msg = "Set TCP-UDP port OK" + "\n" + "  TCP-UDP port:" + tcpUdpSetupClass.PortTcpUdp.ToString();
                        }
                        else
                        {
                            msg = "Set TCP-UDP port Failed" + "\n" + "  TCP-UDP port:" + tcpUdpSetupClass.PortTcpUdp.ToString();
                        }
                    }
                    else if (child.Text.Contains("IP reference"))
                    {
                        bIsok = tcpUdpSetupClass.SetIPReference(dlmsOper, false);
                        if (bIsok)
                        {
                            msg = "Set IP reference OK" + "\n" + "  IP reference:" + tcpUdpSetupClass.IpReference;
                        }
                        else
                        {
                            msg = "Set IP reference Failed" + "\n" + "  IP reference:" + tcpUdpSetupClass.IpReference;
                        }
                    }
                    else if (child.Text.Contains("MSS"))
                    {
                        bIsok = tcpUdpSetupClass.SetMSS(dlmsOper, false);
                        if (bIsok)
                        {
                            msg = "Set MSS OK" + "\n" + "  MSS:" + tcpUdpSetupClass.Mss.ToString();
                        }
                        else
                        {
                            msg = "Set MSS Failed" + "\n" + "  MSS:" + tcpUdpSetupClass.Mss.ToString();
                        }
                    }
                    else if (child.Text.Contains("Nb of sim conn"))
                    {
                        bIsok = tcpUdpSetupClass.SetNbOfSimConn(dlmsOper, false);
                        if (bIsok)
                        {
                            msg = "Set Nb of sim conn OK" + "\n" + "  Nb of sim conn:" + tcpUdpSetupClass.NbOfSimConn.ToString();
                        }
                        else
                        {
                            msg = "Set Nb of sim conn Failed" + "\n" + "  Nb of sim conn:" + tcpUdpSetupClass.NbOfSimConn.ToString();
                        }
                    }
                    else if (child.Text.Contains("Inactivity time out"))
                    {
                        bIsok = tcpUdpSetupClass.SetInactivityTimeOut(dlmsOper, false);
                        if (bIsok)
                        {
                            msg = "Set Inactivity time out OK" + "\n" + "  Inactivity time out:" + tcpUdpSetupClass.InactivityTimeOut.ToString();
                        }
                        else
                        {
                            msg = "Set Inactivity time out Failed" + "\n" + "  Inactivity time out:" + tcpUdpSetupClass.InactivityTimeOut.ToString();
                        }
                    }
                }
                else
                {
                    bIsok = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                // Any exception from the cast or a Set call is reported through msg and a false
                // result instead of being passed on to the caller.
                msg = " Set failed: " + ex.Message;
                bIsok = false;
            }
            return bIsok;
        }
        /// <summary>
        /// Strips the ":value" suffix that a previous refresh appended, restoring the bare label so
        /// the node shows no stale value before the next read. Example: "Nb of sim conn:4" becomes
        /// "Nb of sim conn". Text that matches no label is left unchanged.
        /// </summary>
        public void InitRefreshTreeNode_TcpUdpSetupClass(TreeNode child)
        {
            if (child.Text.Contains("TCP-UDP port"))
            {
                child.Text = "TCP-UDP port";
            }
            else if (child.Text.Contains("IP reference"))
            {
                child.Text = "IP reference";
            }
            else if (child.Text.Contains("MSS"))
            {
                child.Text = "MSS";
            }
            else if (child.Text.Contains("Nb of sim conn"))
            {
                child.Text = "Nb of sim conn";
            }
            else if (child.Text.Contains("Inactivity time out"))
            {
                child.Text = "Inactivity time out";
            }
        }
        /// <summary>
        /// Builds a Function element for a TCP-UDP node. The Item element, which carries check
        /// states and the serialized parameter object, is added only when the node has children, so
        /// a childless node exports just the Function attributes. nodeclass.baseClass must be a
        /// TcpUdpSetupClass, or the cast below throws.
        /// </summary>
        public XmlElement CreateXmlElement_TcpUdpSetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlClass = xmldoc.CreateElement("Function");
            {
                SetAttributeNode(xmlClass, treenode.Text, nodeclass.tItle, "TcpUdpSetupClass", treenode.Checked);
            }
            TcpUdpSetupClass baseclass = (TcpUdpSetupClass)nodeclass.baseClass;
            if ((treenode.Nodes != null) && (treenode.Nodes.Count > 0))
            {
                var xmlItem = xmldoc.CreateElement("Item");
                // IsChecked on Item records the parent node's check state as "1" or "0".
                xmlItem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // Indices 2 to 6 correspond to the five TCP-UDP labels handled above. Each label
                // is passed to SetAttribute only when Global.CheckRight returns true for its index
                // in baseclass.lstRight.
                if (Global.CheckRight(baseclass.lstRight, 2))
                {
                    SetAttribute(xmlItem, treenode, "TCP-UDP port", "");
                }
                if (Global.CheckRight(baseclass.lstRight, 3))
                {
                    SetAttribute(xmlItem, treenode, "IP reference", "");
                }
                if (Global.CheckRight(baseclass.lstRight, 4))
                {
                    SetAttribute(xmlItem, treenode, "MSS", "");
                }
                if (Global.CheckRight(baseclass.lstRight, 5))
                {
                    SetAttribute(xmlItem, treenode, "Nb of sim conn", "");
                }
                if (Global.CheckRight(baseclass.lstRight, 6))
                {
                    SetAttribute(xmlItem, treenode, "Inactivity time out", "");
                }
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // The serializer knows nothing about the tree. The export therefore carries
                    // every value of the object that XmlSerializer writes, whichever child nodes
                    // are checked.
                    XmlSerializer serializerClass = new XmlSerializer(typeof(TcpUdpSetupClass));
                    serializerClass.Serialize(memoryStream, baseclass);
                    // The serialized class is parsed into a separate document, and its root element
                    // is then imported under the Item element.
                    XmlDocument classDoc = new XmlDocument();
                    classDoc.LoadXml(Encoding.UTF8.GetString(memoryStream.ToArray()));
                    // ImportNode with deep set to true copies the root and its whole subtree into
                    // xmldoc. Appending the classDoc node directly would throw, because a node
                    // cannot be inserted into a document other than the one that created it.
                    xmlItem.AppendChild(xmldoc.ImportNode(classDoc.DocumentElement, true));
                }
                xmlClass.AppendChild(xmlItem);
            }
            return xmlClass;
        }
        #endregion

        #region 充值模块（Credit Module）(0-0:19.0.0.255)

        /// <summary>
        /// Builds one child per account attribute index that Global.CheckRight accepts from
        /// baseclass.lstRight: indices 2 to 10 and 13 to 19, with 11 and 12 never given a node.
        /// Each child's Text is the bare label that RefreshTreeNode_AccountClass searches for. Each
        /// Tag is the same baseClass instance, so a read through any child updates the object the
        /// others also point to. Children appear in index order.
        /// </summary>
        public void CreateTreeNode_AccountClass(TreeNode treenode, NodeClass nodeclass)
        {
            AccountClass baseclass = (AccountClass)nodeclass.baseClass;
            treenode.Text = GetTreeNodeText(nodeclass);
            // This first node is used only if index 2 is granted; each later branch creates a
            // fresh node first, so no node is added twice.
            TreeNode child = new TreeNode();
            if (Global.CheckRight(baseclass.lstRight, 2))
            {
                child.Text = "Account mode and status";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 3))
            {
                child = new TreeNode();
                child.Text = "Current credit in use";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 4))
            {
                child = new TreeNode();
                child.Text = "Current credit status";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 5))
            {
                child = new TreeNode();
                child.Text = "Available credit";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 6))
            {
                child = new TreeNode();
                child.Text = "Amount to clear";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 7))
            {
                child = new TreeNode();
                child.Text = "Clearance threshold";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 8))
            {
                child = new TreeNode();
                child.Text = "Aggregated debt";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 9))
            {
                child = new TreeNode();
                child.Text = "Credit reference list";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 10))
            {
                child = new TreeNode();
                child.Text = "Charge reference list";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 13))
            {
                child = new TreeNode();
                child.Text = "Account activation time";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 14))
            {
                child = new TreeNode();
                child.Text = "Account closure time";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 15))
            {
                child = new TreeNode();
                child.Text = "Currency";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 16))
            {
                child = new TreeNode();
                child.Text = "Low credit threshold";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 17))
            {
                child = new TreeNode();
                child.Text = "Next credit available threshold";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 18))
            {
                child = new TreeNode();
                child.Text = "Max provision";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(baseclass.lstRight, 19))
            {
                child = new TreeNode();
                child.Text = "Max provision period";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
        }
        /// <summary>
        /// Rebuilds an account node from an exported element. The Name attribute becomes the node
        /// text, the first child of xmlnode is treated as the item element, and its first child, if
        /// any, is deserialized into an AccountClass that replaces nodeclass.baseClass. If that
        /// class element is missing, a freshly constructed AccountClass drives the right checks and
        /// displayed values, while nodeclass.baseClass keeps its old object and is still tagged on
        /// each child. Returns true on completion; exceptions, such as those from a missing Name
        /// attribute or a missing item element, are rethrown.
        /// </summary>
        public bool LoadXmlCreateTreeNode_AccountClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                // The parent's check state comes from xmlnode with an empty label; children read
                // theirs from the item element by label.
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");

                XmlNode xmlitems = xmlnode.FirstChild;
                // xmlitems is dereferenced without a check, so the item element must exist; only
                // its own first child may be absent.
                XmlNode xmlClassItem = xmlitems.FirstChild;
                // The default instance remains when no class element exists, so the rights checks
                // below still have an object to read.
                AccountClass accountClass = new AccountClass();
                if (xmlClassItem != null)
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        // [向序列化流(MemoryStream) 写入XML节点(XmlDocument)]
                        XmlDocument root = new XmlDocument();
                        // The class element is copied into its own document and saved to a stream
                        // so that XmlSerializer can deserialize it from that stream.
                        root.LoadXml(xmlClassItem.OuterXml);
                        XmlSerializer deserializerClass = new XmlSerializer(typeof(AccountClass));
                        root.Save(memoryStream);
                        // Save leaves the stream positioned at its end. Rewinding to 0 is needed,
                        // or Deserialize would find no content and throw.
                        memoryStream.Position = 0;
                        // [XML反序列化]
                        accountClass = (AccountClass)deserializerClass.Deserialize(memoryStream);
                        // After this assignment the deserialized object is the one every child Tag
                        // below refers to.
                        nodeclass.baseClass = accountClass;
                    }
                }

                // The parent's Tag is the NodeClass wrapper, while each child created below is
                // tagged with the baseClass it contains.
                treenode.Tag = nodeclass;

                string rlt = "";

                #region 加载XML文档
                // Uses the same index set as CreateTreeNode_AccountClass (2 to 10 and 13 to 19),
                // now read from the deserialized lstRight, so a loaded tree gets the same children
                // as a newly built one with the same rights.
                if (Global.CheckRight(accountClass.lstRight, 2))
                {
                    // The mode and status pair is rendered as "(Mode:x,Status:y)" using each
                    // field's ToString. Like every value here, it is appended to the label only if
                    // the XML marks that child as checked.
                    rlt = string.Format("(Mode:{0},Status:{1})", accountClass.AccountModeAndStatus.PaymentMode, accountClass.AccountModeAndStatus.AccountStatus);
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Account mode and status", rlt, xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 3))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Current credit in use", accountClass.CurrentCreditInUse.ToString(), xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 4))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Current credit status", accountClass.CurrentCreditStatus.ToString(), xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 5))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Available credit", accountClass.AvaliableCredit.ToString(), xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 6))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Amount to clear", accountClass.AmountToClear.ToString(), xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 7))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Clearance threshold", accountClass.ClearanceThreshold.ToString(), xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 8))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Aggregated debt", accountClass.AggregatedDebt.ToString(), xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 9))
                {
                    // rlt is reset before each list so text from an earlier attribute does not
                    // leak into this node.
                    rlt = string.Empty;
                    if ((accountClass.CreditReferenceList != null)
                        && (accountClass.CreditReferenceList.Count > 0))
                    {
                        // Each entry is followed by ", ", so a list of "A" and "B" becomes "A, B,
                        // " with a trailing separator. A null or empty list yields an empty value,
                        // giving "Credit reference list:" when the child is checked.
                        foreach (string str in accountClass.CreditReferenceList)
                        {
                            rlt += string.Format("{0}, ", str);
                        }
                    }
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Credit reference list", rlt, xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 10))
                {
                    rlt = string.Empty;
                    if ((accountClass.ChargeReferenceList != null)
                        && (accountClass.ChargeReferenceList.Count > 0))
                    {
                        foreach (string str in accountClass.ChargeReferenceList)
                        {
                            rlt += string.Format("{0}, ", str);
                        }
                    }
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Charge reference list", rlt, xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 13))
                {
                    // Times go through Global.CustomDateTimeToDateTimeFormatString, the same
                    // helper the refresh path uses, so loaded and freshly read times display
                    // alike.
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Account activation time", Global.CustomDateTimeToDateTimeFormatString(accountClass.AccountActivationTime),
                        xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 14))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Account closure time", Global.CustomDateTimeToDateTimeFormatString(accountClass.AccountClosureTime),
                        xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 15))
                {
                    // A currency name that is null, empty or contains a NUL character is set to ""
                    // on the object itself, so the cleared name stays in accountClass, and also in
                    // nodeclass.baseClass when that object was deserialized here. The text then
                    // reads "(Name:,Scale:s,Unit:u)".
                    if (string.IsNullOrEmpty(accountClass.Currency.CurrencyName)
                        || accountClass.Currency.CurrencyName.Contains("\0"))
                    {
                        accountClass.Currency.CurrencyName = "";
                    }
                    rlt = string.Format("(Name:{0},Scale:{1},Unit:{2})",
                        accountClass.Currency.CurrencyName,
                        accountClass.Currency.CurrencyScale,
                        accountClass.Currency.CurrencyUnit);
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Currency", rlt,
                        xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 16))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Low credit threshold", accountClass.LowCreditThreshold.ToString(),
                        xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 17))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Next credit available threshold", accountClass.NextCreditAvaliableThreshold.ToString(),
                        xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 18))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Max provision", accountClass.MaxProvision.ToString(),
                        xmlitems, nodeclass.baseClass));
                }
                if (Global.CheckRight(accountClass.lstRight, 19))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Max provision period", accountClass.MaxProvisionPeriod.ToString(),
                        xmlitems, nodeclass.baseClass));
                }
                #endregion
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Creates one account child. GetIsChecked_ByXml looks up this label's check state in the
        /// item element, and only checked children get ":" plus the value. Unchecked children keep
        /// the bare label, which the refresh dispatch still matches. Example: a checked "Currency"
        /// child with value "(Name:,Scale:0,Unit:0)" gets the Text
        /// "Currency:(Name:,Scale:0,Unit:0)".
        /// </summary>
        private TreeNode AddTreeNode_LoadXmlCreateTreeNode(string Text, string rlt,
            XmlNode xmlItem, BaseClass baseClass)
        {
            TreeNode child = new TreeNode();
            child.Text = Text;
            // The lookup uses the bare label, before any value is appended to the text.
            var isCheck = GetIsChecked_ByXml(xmlItem, child.Text);
            if (isCheck)
            {
                child.Text = Text + ":" + rlt;
            }
            child.Checked = isCheck;
            child.Tag = baseClass;
            return child;
        }

        /// <summary>
        /// Same result as the overload above, except that the caller supplies the check state
        /// instead of it being read from the XML.
        /// </summary>
        private TreeNode AddTreeNode_LoadXmlCreateTreeNode(string Text, string rlt,
            XmlNode xmlItem, BaseClass baseClass, bool isCheck)
        {
            TreeNode child = new TreeNode();
            child.Text = Text;
            if (isCheck)
            {
                child.Text = Text + ":" + rlt;
            }
            child.Checked = isCheck;
            child.Tag = baseClass;
            return child;
        }

        /// <summary>
        /// Reads one account attribute chosen by the label in child.Text and sends it to the node,
        /// the export or both according to readType, following the same rules as the TCP-UDP
        /// refresh. This method has no write-back option. It returns false when the read fails or
        /// the text matches no label.
        /// </summary>
        public bool RefreshTreeNode_AccountClass(DLMSOperator dlmsOper, TreeNode child, AccountClass accountClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            var bIsOk = false;

            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                // Tagging the child with accountClass means later reads of child.Tag see the
                // object that was just updated; export-only runs leave the Tag as it was.
                child.Tag = accountClass;
            }

            // Branches are tested in order with Contains, so the first label found in the text
            // decides which attribute is read. A text that already holds a value, such as
            // "Aggregated debt:0", still matches its own label.
            if (child.Text.Contains("Account mode and status"))
            {
                bIsOk = accountClass.ReadAccountModeAndStatus(dlmsOper);
                if (bIsOk)
                {
                    // The pair string is built once, so the node text and the exported value are
                    // identical.
                    var rlt = string.Format("(Mode:{0},Status:{1})",
                        accountClass.AccountModeAndStatus.PaymentMode, accountClass.AccountModeAndStatus.AccountStatus);
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Account mode and status" + ":" + rlt;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Account mode and status" + ":", rlt);
                    }
                }
            }
            else if (child.Text.Contains("Current credit in use"))
            {
                bIsOk = accountClass.ReadCurrentCreditInUse(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Current credit in use" + ":" + accountClass.CurrentCreditInUse.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Current credit in use" + ":", accountClass.CurrentCreditInUse.ToString());
                    }
                }
            }
            else if (child.Text.Contains("Current credit status"))
            {
                bIsOk = accountClass.ReadCurrentCreditStatus(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {

                        child.Text = "Current credit status" + ":" + accountClass.CurrentCreditStatus.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Current credit status" + ":", accountClass.CurrentCreditStatus.ToString());
                    }
                }
            }
            else if (child.Text.Contains("Available credit"))
            {
                bIsOk = accountClass.ReadAvaliableCredit(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Available credit" + ":" + accountClass.AvaliableCredit.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Available credit" + ":", accountClass.AvaliableCredit.ToString());
                    }
                }
            }
            else if (child.Text.Contains("Amount to clear"))
            {
                bIsOk = accountClass.ReadAmountToClear(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Amount to clear" + ":" + accountClass.AmountToClear.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Amount to clear" + ":", accountClass.AmountToClear.ToString());
                    }
                }
            }
            else if (child.Text.Contains("Clearance threshold"))
            {
                bIsOk = accountClass.ReadClearanceThreshold(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Clearance threshold" + ":" + accountClass.ClearanceThreshold.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Clearance threshold" + ":", accountClass.ClearanceThreshold.ToString());
                    }
                }
            }
            else if (child.Text.Contains("Aggregated debt"))
            {
                bIsOk = accountClass.ReadAggregatedDebt(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Aggregated debt" + ":" + accountClass.AggregatedDebt.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Aggregated debt" + ":", accountClass.AggregatedDebt.ToString());
                    }
                }
            }
            else if (child.Text.Contains("Credit reference list"))
            {
                bIsOk = accountClass.ReadCreditReferenceList(dlmsOper);
                if (bIsOk)
                {
                    // Formatted exactly as in LoadXmlCreateTreeNode_AccountClass, with a trailing
                    // ", " after each entry, so a reload and a fresh read show the same text.
                    var rlt = string.Empty;
                    if ((accountClass.CreditReferenceList != null)
                        && (accountClass.CreditReferenceList.Count > 0))
                    {
                        foreach (string str in accountClass.CreditReferenceList)
                        {
                            rlt += string.Format("{0}, ", str);
                        }
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Credit reference list" + ":" + rlt;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Credit reference list" + ":", rlt);
                    }
                }
            }
            else if (child.Text.Contains("Charge reference list"))
            {
                bIsOk = accountClass.ReadChargeReferenceList(dlmsOper);
                if (bIsOk)
                {
                    var rlt = string.Empty;
                    if ((accountClass.ChargeReferenceList != null)
                        && (accountClass.ChargeReferenceList.Count > 0))
                    {
                        foreach (string str in accountClass.ChargeReferenceList)
                        {
                            rlt += string.Format("{0}, ", str);
                        }
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Charge reference list" + ":" + rlt;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Charge reference list" + ":", rlt);
                    }
                }
            }
            else if (child.Text.Contains("Account activation time"))
            {
                bIsOk = accountClass.ReadAccountActiveationTime(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Account activation time" + ":" + Global.CustomDateTimeToDateTimeFormatString(accountClass.AccountActivationTime);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Account activation time" + ":", Global.CustomDateTimeToDateTimeFormatString(accountClass.AccountActivationTime));
                    }
                }
            }
            else if (child.Text.Contains("Account closure time"))
            {
                bIsOk = accountClass.ReadAccountClosureTime(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Account closure time" + ":" + Global.CustomDateTimeToDateTimeFormatString(accountClass.AccountClosureTime);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Account closure time" + ":", Global.CustomDateTimeToDateTimeFormatString(accountClass.AccountClosureTime));
                    }
                }
            }
            else if (child.Text.Contains("Currency"))
            {
                bIsOk = accountClass.ReadCurrency(dlmsOper);
                if (bIsOk)
                {
                    // Cleared in place before formatting, as in the XML loader, so a name with NUL
                    // characters is shown and exported as empty.
                    if (string.IsNullOrEmpty(accountClass.Currency.CurrencyName)
                        || accountClass.Currency.CurrencyName.Contains("\0"))
                    {
                        accountClass.Currency.CurrencyName = "";
                    }
                    var rlt = string.Format("(Name:{0},Scale:{1},Unit:{2})",
                        accountClass.Currency.CurrencyName,
                        accountClass.Currency.CurrencyScale,
                        accountClass.Currency.CurrencyUnit);
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Currency" + ":" + rlt;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Currency" + ":", rlt);
                    }
                }
            }
            else if (child.Text.Contains("Low credit threshold"))
            {
                bIsOk = accountClass.ReadLowCreditThreshold(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Low credit threshold" + ":" + accountClass.LowCreditThreshold.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Low credit threshold" + ":", accountClass.LowCreditThreshold.ToString());
                    }
                }
            }
            else if (child.Text.Contains("Next credit available threshold"))
            {
                bIsOk = accountClass.ReadNextCreditAvailableThreshold(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Next credit available threshold" + ":" + accountClass.NextCreditAvaliableThreshold.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Next credit available threshold" + ":", accountClass.NextCreditAvaliableThreshold.ToString());
                    }
                }
            }
            else if (child.Text.Contains("Max provision")
                && (!child.Text.Contains("Max provision period")))
            {
                // This branch also requires that the text not contain "Max provision period",
                // because that label itself contains "Max provision". Without the exclusion, a
                // "Max provision period" node would read MaxProvision. Example: "Max
                // provision:500" passes both tests, while "Max provision period" fails the second
                // and falls through to the next branch.
                bIsOk = accountClass.ReadMaxProvision(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Max provision" + ":" + accountClass.MaxProvision.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Max provision" + ":", accountClass.MaxProvision.ToString());
                    }
                }
            }
            else if (child.Text.Contains("Max provision period"))
            {
                bIsOk = accountClass.ReadMaxProvisionPeriod(dlmsOper);
                if (bIsOk)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Max provision period" + ":" + accountClass.MaxProvisionPeriod.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Max provision period" + ":", accountClass.MaxProvisionPeriod.ToString());
                    }
                }
            }
            // bIsOk is false when no branch matched, so an unrecognised label and a failed read
            // return the same value.
            return bIsOk;
        }
        #endregion

    }
}

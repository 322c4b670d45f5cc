/*
 * Connects a TreeView of batch parameters to ClassTemplate objects for account, credit and
 * auto-answer settings. Each parameter is a child TreeNode. Its Text holds a label, optionally
 * followed by ":" and a value, and its Tag holds the class object that its siblings share. The Set
 * and Refresh methods pick the parameter to write or read by testing which label the node text
 * contains, and pass dlmsOper to the matching method on the class object. Tree building, XML
 * export and XML import call Global.CheckRight on the object's lstRight, so only parameters whose
 * right index passes get a node or an attribute. Refresh appends read values to the node text,
 * InitRefresh strips them back to the bare label, and export and import move the whole object
 * through XmlSerializer under an Item element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms;
using ClassTemplate = SmartSet.Forms.ClassTemplate;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {

        #region AccountClass
        /// <summary>
        /// Sends one AccountClass parameter through dlmsOper using the Set method that matches the
        /// node's label, and reports the outcome in msg as "Set &lt;label&gt; OK/Failed" followed
        /// by the value held in the object. The first label that child.Text contains wins, so a
        /// node that also shows an appended value such as "Aggregated debt:40" still matches. Text
        /// that matches no label leaves ret false and msg empty.
        /// </summary>
        public bool Set_AccountClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            // Starts false so that unmatched text, a null class or an exception all return false.
            bool ret = false;
            msg = string.Empty;
            // A deselected node is skipped and returns true with msg empty, so it is not counted
            // as a failed write.
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                // A null Tag casts to null and reaches the "Error:Class is null" branch below. A
                // Tag of any other type throws InvalidCastException, which the catch turns into a
                // " Set failed: " message.
                ClassTemplate.AccountClass defaultaccountclass = (ClassTemplate.AccountClass)child.Tag;
                if (defaultaccountclass != null)
                {
                    if (child.Text.Contains("Account mode and status"))
                    {
                        // The mode and status text is built before SetAccountModeAndStatus runs,
                        // so the message shows the values the object held when the write started.
                        string strAccountModeAndStatus = string.Format("(Mode:{0},Status:{1})", defaultaccountclass.AccountModeAndStatus.PaymentMode, defaultaccountclass.AccountModeAndStatus.AccountStatus);
                        ret = defaultaccountclass.SetAccountModeAndStatus(dlmsOper);
                        msg = "Set Account mode and status " + (ret ? "OK" : "Failed") + "\n  Account mode and status:" + strAccountModeAndStatus;
                    }
                    else if (child.Text.Contains("Current credit in use"))
                    {
                        ret = defaultaccountclass.SetCurrentCreditInUse(dlmsOper);
                        msg = "Set Current credit in use " + (ret ? "OK" : "Failed") + "\n  Current credit in use:" + defaultaccountclass.CurrentCreditInUse.ToString();
                    }
                    else if (child.Text.Contains("Current credit status"))
                    {
                        ret = defaultaccountclass.SetCurrentCreditStatus(dlmsOper);
                        msg = "Set Current credit status " + (ret ? "OK" : "Failed") + "\n  Current credit status:" + defaultaccountclass.CurrentCreditStatus.ToString();
                    }
                    else if (child.Text.Contains("Available credit"))
                    {
                        // Contains is ordinal and case-sensitive. "Next credit available
                        // threshold" has a lower-case "available" and so does not fall into this
                        // branch; it reaches its own branch further down.
                        ret = defaultaccountclass.SetAvaliableCredit(dlmsOper);
                        msg = "Set Available credit " + (ret ? "OK" : "Failed") + "\n  Available credit:" + defaultaccountclass.AvaliableCredit.ToString();
                    }
                    else if (child.Text.Contains("Amount to clear"))
                    {
                        ret = defaultaccountclass.SetAmountToClear(dlmsOper);
                        msg = "Set Amount to clear " + (ret ? "OK" : "Failed") + "\n  Amount to clear:" + defaultaccountclass.AmountToClear.ToString();
                    }
                    else if (child.Text.Contains("Clearance threshold"))
                    {
                        ret = defaultaccountclass.SetClearanceThreshold(dlmsOper);
                        msg = "Set Clearance threshold " + (ret ? "OK" : "Failed") + "\n  Clearance threshold:" + defaultaccountclass.ClearanceThreshold.ToString();
                    }
                    else if (child.Text.Contains("Aggregated debt"))
                    {
                        ret = defaultaccountclass.SetAggregatedDebt(dlmsOper);
                        msg = "Set Aggregated debt " + (ret ? "OK" : "Failed") + "\n  Aggregated debt:" + defaultaccountclass.AggregatedDebt.ToString();
                    }
                    else if (child.Text.Contains("Credit reference list"))
                    {
                        string strCreditReferenceList = string.Empty;
                        // Each item is followed by ", ", so ["A","B"] gives "A, B, ". A null or
                        // empty list leaves the text empty, and SetCreditReferenceList is still
                        // called.
                        if (defaultaccountclass.CreditReferenceList != null && defaultaccountclass.CreditReferenceList.Count > 0)
                        {
                            foreach (string strtmp in defaultaccountclass.CreditReferenceList)
                            {
                                strCreditReferenceList = strCreditReferenceList + strtmp + ", ";
                            }
                        }
                        ret = defaultaccountclass.SetCreditReferenceList(dlmsOper);
                        msg = "Set Credit reference list " + (ret ? "OK" : "Failed") + "\n  Credit reference list:" + strCreditReferenceList;
                    }
                    else if (child.Text.Contains("Charge reference list"))
                    {
                        string strChargeReferenceList = string.Empty;
                        // Joined the same way as the credit list, with the trailing separator.
                        // SetChargeReferenceList runs whatever the list holds.
                        if (defaultaccountclass.ChargeReferenceList != null && defaultaccountclass.ChargeReferenceList.Count > 0)
                        {
                            foreach (string strtmp in defaultaccountclass.ChargeReferenceList)
                            {
                                strChargeReferenceList = strChargeReferenceList + strtmp + ", ";
                            }
                        }
                        ret = defaultaccountclass.SetChargeReferenceList(dlmsOper);
                        msg = "Set Charge reference list " + (ret ? "OK" : "Failed") + "\n  Charge reference list:" + strChargeReferenceList;
                    }
                    else if (child.Text.Contains("Account activation time"))
                    {
                        ret = defaultaccountclass.SetAccountActiveationTime(dlmsOper);
                        // Times are formatted by Global.CustomDateTimeToDateTimeFormatString
                        // rather than ToString, both here and for the closure time.
                        msg = "Set Account activation time " + (ret ? "OK" : "Failed") + "\n  Account activation time:" + Global.CustomDateTimeToDateTimeFormatString(defaultaccountclass.AccountActivationTime);
                    }
                    else if (child.Text.Contains("Account closure time"))
                    {
                        ret = defaultaccountclass.SetAccountClosureTime(dlmsOper);
                        msg = "Set Account closure time " + (ret ? "OK" : "Failed") + "\n  Account closure time:" + Global.CustomDateTimeToDateTimeFormatString(defaultaccountclass.AccountClosureTime);
                    }
                    else if (child.Text.Contains("Currency"))
                    {
                        // A null or empty name, or one holding a NUL character, is replaced with
                        // "" on the object itself. Both the message and SetCurrency then see the
                        // cleared name.
                        if (string.IsNullOrEmpty(defaultaccountclass.Currency.CurrencyName) || defaultaccountclass.Currency.CurrencyName.Contains("\0"))
                        {
                            defaultaccountclass.Currency.CurrencyName = "";
                        }
                        string currency = string.Format("(Name:{0},Scale:{1},Unit:{2})", defaultaccountclass.Currency.CurrencyName, defaultaccountclass.Currency.CurrencyScale, defaultaccountclass.Currency.CurrencyUnit);
                        ret = defaultaccountclass.SetCurrency(dlmsOper);
                        msg = "Set Currency " + (ret ? "OK" : "Failed") + "\n  Currency:" + currency;
                    }
                    else if (child.Text.Contains("Low credit threshold"))
                    {
                        ret = defaultaccountclass.SetLowCreditThreshold(dlmsOper);
                        msg = "Set Low credit threshold " + (ret ? "OK" : "Failed") + "\n  Low credit threshold:" + defaultaccountclass.LowCreditThreshold.ToString();
                    }
                    else if (child.Text.Contains("Next credit available threshold"))
                    {
                        ret = defaultaccountclass.SetNextCreditAvailableThreshold(dlmsOper);
                        msg = "Set Next credit available threshold " + (ret ? "OK" : "Failed") + "\n  Next credit available threshold:" + defaultaccountclass.NextCreditAvaliableThreshold.ToString();
                    }
                    else if (child.Text.Contains("Max provision") && !child.Text.Contains("Max provision period"))
                    {
                        // The extra test is needed because "Max provision period" also contains
                        // "Max provision". Without it, a node reading "Max provision period:30"
                        // would be written through SetMaxProvision. With it, that node goes to the
                        // next branch and "Max provision:500" stays here.
                        ret = defaultaccountclass.SetMaxProvision(dlmsOper);
                        msg = "Set Max provision " + (ret ? "OK" : "Failed") + "\n  Max provision:" + defaultaccountclass.MaxProvision.ToString();
                    }
                    else if (child.Text.Contains("Max provision period"))
                    {
                        ret = defaultaccountclass.SetMaxProvisionPeriod(dlmsOper);
                        msg = "Set Max provision period " + (ret ? "OK" : "Failed") + "\n  Max provision period:" + defaultaccountclass.MaxProvisionPeriod.ToString();
                    }
                }
                else
                {
                    ret = false;
                    // Reached only when the Tag is null.
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the cast or from any Set call. The message begins with a
                // space, and ret is forced to false.
                msg = " Set failed: " + ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Resets a parameter node's text to its bare label and drops any ":value" a refresh
        /// appended, so "Available credit:1200" becomes "Available credit". It tests labels in the
        /// same order and with the same "Max provision" exclusion as Set_AccountClass, so a node
        /// maps to the same parameter in both methods. Text that matches no label is left
        /// unchanged.
        /// </summary>
        public void InitRefreshTreeNode_AccountClass(System.Windows.Forms.TreeNode child)
        {
            if (child.Text.Contains("Account mode and status"))
            {
                child.Text = "Account mode and status";
            }
            else if (child.Text.Contains("Current credit in use"))
            {
                child.Text = "Current credit in use";
            }
            else if (child.Text.Contains("Current credit status"))
            {
                child.Text = "Current credit status";
            }
            else if (child.Text.Contains("Available credit"))
            {
                child.Text = "Available credit";
            }
            else if (child.Text.Contains("Amount to clear"))
            {
                child.Text = "Amount to clear";
            }
            else if (child.Text.Contains("Clearance threshold"))
            {
                child.Text = "Clearance threshold";
            }
            else if (child.Text.Contains("Aggregated debt"))
            {
                child.Text = "Aggregated debt";
            }
            else if (child.Text.Contains("Credit reference list"))
            {
                child.Text = "Credit reference list";
            }
            else if (child.Text.Contains("Charge reference list"))
            {
                child.Text = "Charge reference list";
            }
            else if (child.Text.Contains("Account activation time"))
            {
                child.Text = "Account activation time";
            }
            else if (child.Text.Contains("Account closure time"))
            {
                child.Text = "Account closure time";
            }
            else if (child.Text.Contains("Currency"))
            {
                child.Text = "Currency";
            }
            else if (child.Text.Contains("Low credit threshold"))
            {
                child.Text = "Low credit threshold";
            }
            else if (child.Text.Contains("Next credit available threshold"))
            {
                child.Text = "Next credit available threshold";
            }
            else if (child.Text.Contains("Max provision") && !child.Text.Contains("Max provision period"))
            {
                // The exclusion keeps "Max provision period:30" from being shortened to "Max
                // provision".
                child.Text = "Max provision";
            }
            else if (child.Text.Contains("Max provision period"))
            {
                child.Text = "Max provision period";
            }
        }

        #endregion



        #region

        /// <summary>
        /// Builds the XML export of an AccountClass node. SetAttributeNode fills a "Function"
        /// element from the node text, the title, the class name "AccountClass" and the checked
        /// state. When the node has children, an "Item" element is added under it. The Item holds
        /// the checked flag, one SetAttribute call per parameter whose right passes, and the
        /// serialized object. A node without children yields only the bare Function element. The
        /// object comes from nodeclass.baseClass, not from the child Tags.
        /// </summary>
        public System.Xml.XmlElement CreateXmlElement_AccountClass(TreeNode treenode, NodeClass nodeclass, System.Xml.XmlDocument xmldoc)
        {
            // retXmlElement and altNode are created by xmldoc but never inserted into it. They
            // therefore survive the LoadXml below, which replaces the document's content. Because
            // the serialized root also belongs to xmldoc, AppendChild can take it without
            // ImportNode.
            System.Xml.XmlElement retXmlElement = xmldoc.CreateElement("Function");
            SetAttributeNode(retXmlElement, treenode.Text, nodeclass.tItle, "AccountClass", treenode.Checked);
            ClassTemplate.AccountClass accountclass = (ClassTemplate.AccountClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                System.Xml.XmlElement altNode = xmldoc.CreateElement("Item");
                // The flag is written as "1" or "0" from the parent node's check state.
                altNode.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // Right indices map to labels here as follows. Indices 2 to 10 cover "Account mode
                // and status" through "Charge reference list", and 13 to 19 cover "Account
                // activation time" through "Max provision period". Indices 11 and 12 add nothing.
                if (Global.CheckRight(accountclass.lstRight, 2))
                {
                    SetAttribute(altNode, treenode, "Account mode and status", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 3))
                {
                    SetAttribute(altNode, treenode, "Current credit in use", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 4))
                {
                    SetAttribute(altNode, treenode, "Current credit status", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 5))
                {
                    SetAttribute(altNode, treenode, "Available credit", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 6))
                {
                    SetAttribute(altNode, treenode, "Amount to clear", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 7))
                {
                    SetAttribute(altNode, treenode, "Clearance threshold", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 8))
                {
                    SetAttribute(altNode, treenode, "Aggregated debt", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 9))
                {
                    SetAttribute(altNode, treenode, "Credit reference list", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 10))
                {
                    SetAttribute(altNode, treenode, "Charge reference list", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 13))
                {
                    SetAttribute(altNode, treenode, "Account activation time", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 14))
                {
                    SetAttribute(altNode, treenode, "Account closure time", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 15))
                {
                    SetAttribute(altNode, treenode, "Currency", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 16))
                {
                    SetAttribute(altNode, treenode, "Low credit threshold", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 17))
                {
                    SetAttribute(altNode, treenode, "Next credit available threshold", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 18))
                {
                    SetAttribute(altNode, treenode, "Max provision", "");
                }
                if (Global.CheckRight(accountclass.lstRight, 19))
                {
                    SetAttribute(altNode, treenode, "Max provision period", "");
                }
                // XML 1.0 cannot carry a NUL character, so such a name is cleared before
                // serializing. This changes the object held in nodeclass.baseClass, not a copy
                // made for export.
                if (string.IsNullOrEmpty(accountclass.Currency.CurrencyName) || accountclass.Currency.CurrencyName.Contains("\0"))
                {
                    accountclass.Currency.CurrencyName = "";
                }
                // The stream only holds the serialized bytes long enough to parse them back into
                // xmldoc, and the using block releases it afterwards.
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ClassTemplate.AccountClass));
                    xmlSerializer.Serialize(ms, accountclass);
                    // LoadXml replaces the whole content of xmldoc with the serialized object, so
                    // its root becomes DocumentElement and is then moved under altNode. The bytes
                    // are decoded as UTF-8, the encoding the serializer wrote.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
                    altNode.AppendChild(xmldoc.DocumentElement);
                }
                // The Item, with its attributes and the serialized object, is attached only when
                // the node has children.
                retXmlElement.AppendChild(altNode);
            }
            return retXmlElement;
        }
        #endregion

        #region

        /// <summary>
        /// Builds the child nodes of a CreditClass node, one per parameter whose right passes
        /// Global.CheckRight. Indices 2 to 11 map in order to "Current Credit Amount" through
        /// "Period". Every child's Tag is the same nodeclass.baseClass instance, so a Set or
        /// Refresh through any child works on one shared object. The parent's text comes from
        /// GetTreeNodeText.
        /// </summary>
        public void CreateTreeNode_CreditClass(TreeNode treenode, NodeClass nodeclass)
        {
            ClassTemplate.CreditClass creditClass = (ClassTemplate.CreditClass)nodeclass.baseClass;
            treenode.Text = GetTreeNodeText(nodeclass);
            // This first node is added only if right 2 passes. Each later branch creates a fresh
            // node before adding it, so no node is added twice and none is left half-filled in the
            // tree.
            TreeNode child = new TreeNode();
            if (Global.CheckRight(creditClass.lstRight, 2))
            {
                child.Text = "Current Credit Amount";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(creditClass.lstRight, 3))
            {
                child = new TreeNode();
                child.Text = "Credit Type";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(creditClass.lstRight, 4))
            {
                child = new TreeNode();
                child.Text = "Priority";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(creditClass.lstRight, 5))
            {
                child = new TreeNode();
                child.Text = "Warning Threshold";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(creditClass.lstRight, 6))
            {
                child = new TreeNode();
                child.Text = "Limit";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(creditClass.lstRight, 7))
            {
                child = new TreeNode();
                child.Text = "Credit Configuration";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(creditClass.lstRight, 8))
            {
                child = new TreeNode();
                child.Text = "Credit Status";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(creditClass.lstRight, 9))
            {
                child = new TreeNode();
                child.Text = "Preset Credit Amount";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(creditClass.lstRight, 10))
            {
                child = new TreeNode();
                child.Text = "Credit Available Threshold";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            if (Global.CheckRight(creditClass.lstRight, 11))
            {
                child = new TreeNode();
                child.Text = "Period";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
        }

        /// <summary>
        /// Rebuilds a CreditClass node from a Function element of the kind
        /// CreateXmlElement_CreditClass writes. The Name attribute gives the text and
        /// GetIsChecked_ByXml gives the check state. The first child of the element's first child
        /// is deserialized into a new CreditClass, which replaces nodeclass.baseClass. Children are
        /// then added for each right that passes, with the object's values as text, through
        /// AddTreeNode_LoadXmlCreateTreeNode. That call also receives the first child and the
        /// shared object. The catch rethrows, so the method either returns true or throws.
        /// </summary>
        public bool LoadXmlCreateTreeNode_CreditClass(TreeNode treenode, System.Xml.XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // A missing Name attribute makes the indexer return null, and an element with no
                // child makes node1 null. Either way an exception is thrown and reaches the
                // caller.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                System.Xml.XmlNode node1 = xmlnode.FirstChild;
                System.Xml.XmlNode node2 = node1.FirstChild;
                ClassTemplate.CreditClass creditClass = new ClassTemplate.CreditClass();
                // When no serialized object is present, a default CreditClass supplies the rights
                // and displayed values. nodeclass.baseClass keeps what it held before, and the new
                // children are given that earlier object.
                if (node2 != null)
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                        // The fragment is copied into its own document and saved into a stream,
                        // and the serializer then reads the object from that stream.
                        xmldoc.LoadXml(node2.OuterXml);
                        System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ClassTemplate.CreditClass));
                        xmldoc.Save(ms);
                        // Save leaves the stream positioned at its end. Without rewinding,
                        // Deserialize would find no data and throw.
                        ms.Position = 0;
                        creditClass = (ClassTemplate.CreditClass)xmlSerializer.Deserialize(ms);
                        nodeclass.baseClass = creditClass;
                    }
                }
                // The parent's Tag is the NodeClass wrapper, while each child receives the bare
                // class object.
                treenode.Tag = nodeclass;
                if (Global.CheckRight(creditClass.lstRight, 2))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Current Credit Amount", creditClass.CurrentCreditAmount.ToString(), node1, nodeclass.baseClass));
                }
                if (Global.CheckRight(creditClass.lstRight, 3))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Credit Type", creditClass.CreditType.ToString(), node1, nodeclass.baseClass));
                }
                if (Global.CheckRight(creditClass.lstRight, 4))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Priority", creditClass.Priority.ToString(), node1, nodeclass.baseClass));
                }
                if (Global.CheckRight(creditClass.lstRight, 5))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Warning Threshold", creditClass.WarningThreshold.ToString(), node1, nodeclass.baseClass));
                }
                if (Global.CheckRight(creditClass.lstRight, 6))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Limit", creditClass.Limit.ToString(), node1, nodeclass.baseClass));
                }
                // A null or empty configuration is shown as "" instead of calling ToString on
                // null.
                string strText = "";
                if (Global.CheckRight(creditClass.lstRight, 7))
                {
                    if (!string.IsNullOrEmpty(creditClass.CreditConfiguration))
                    {
                        strText = creditClass.CreditConfiguration.ToString();
                    }
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Credit Configuration", strText, node1, nodeclass.baseClass));
                }
                if (Global.CheckRight(creditClass.lstRight, 8))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Credit Status", creditClass.CreditStatus.ToString(), node1, nodeclass.baseClass));
                }
                if (Global.CheckRight(creditClass.lstRight, 9))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Preset Credit Amount", creditClass.PresetCreditAmount.ToString(), node1, nodeclass.baseClass));
                }
                if (Global.CheckRight(creditClass.lstRight, 10))
                {
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Credit Available Threshold", creditClass.CreditAvailableThreshold.ToString(), node1, nodeclass.baseClass));
                }
                if (Global.CheckRight(creditClass.lstRight, 11))
                {
                    // Period is formatted with Global.CustomDateTimeToDateTimeFormatString, the
                    // same formatting Refresh and Set use.
                    treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Period", Global.CustomDateTimeToDateTimeFormatString(creditClass.Period), node1, nodeclass.baseClass));
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads one CreditClass parameter through dlmsOper, then shows or exports it according to
        /// readType. ReadType_onlyShow only updates the node, ReadType_onlyExport only calls
        /// SaveExportResult, and any other value does both. The first label that child.Text
        /// contains picks the parameter, so a node already showing "Limit:500" refreshes Limit
        /// again. A failed read shows and saves nothing and returns false. Text matching no label
        /// also returns false.
        /// </summary>
        public bool RefreshTreeNode_CreditClass(DLMSOperator dlmsOper, TreeNode child, ClassTemplate.CreditClass creditClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool ret = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                // The Tag is replaced with the passed object before the read, even if the read
                // then fails. Export-only runs leave the Tag and text untouched.
                child.Tag = creditClass;
            }
            if (child.Text.Contains("Current Credit Amount"))
            {
                ret = creditClass.ReadCurrentCreditAmount(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Current Credit Amount:" + creditClass.CurrentCreditAmount.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Each export row holds an empty first cell, then the label with its
                        // colon, then the value as text.
                        SaveExportResult(new string[] { "", "Current Credit Amount:", creditClass.CurrentCreditAmount.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Credit Type"))
            {
                ret = creditClass.ReadCreditType(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Credit Type:" + creditClass.CreditType.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Credit Type:", creditClass.CreditType.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Priority"))
            {
                ret = creditClass.ReadPriority(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Priority:" + creditClass.Priority.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Priority:", creditClass.Priority.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Warning Threshold"))
            {
                ret = creditClass.ReadWarningThreshold(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Warning Threshold:" + creditClass.WarningThreshold.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Warning Threshold:", creditClass.WarningThreshold.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Limit"))
            {
                ret = creditClass.ReadLimit(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Limit:" + creditClass.Limit.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Limit:", creditClass.Limit.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Credit Configuration"))
            {
                ret = creditClass.ReadCreditConfiguration(dlmsOper);
                if (ret)
                {
                    // A null or empty configuration is shown and exported as "", so both outputs
                    // agree.
                    string str = "";
                    if (!string.IsNullOrEmpty(creditClass.CreditConfiguration))
                    {
                        str = creditClass.CreditConfiguration.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Credit Configuration:" + str;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Credit Configuration:", str });
                    }
                }
            }
            else if (child.Text.Contains("Credit Status"))
            {
                ret = creditClass.ReadCreditStatus(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Credit Status:" + creditClass.CreditStatus.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Credit Status:", creditClass.CreditStatus.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Preset Credit Amount"))
            {
                ret = creditClass.ReadPresetCreditAmount(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Preset Credit Amount:" + creditClass.PresetCreditAmount.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Preset Credit Amount:", creditClass.PresetCreditAmount.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Credit Available Threshold"))
            {
                ret = creditClass.ReadCreditAvaliableThreshold(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Credit Available Threshold:" + creditClass.CreditAvailableThreshold.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Credit Available Threshold:", creditClass.CreditAvailableThreshold.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("Period"))
            {
                ret = creditClass.ReadPeriod(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        // The same formatter is used for the node text and the export row, so both
                        // show the same period text.
                        child.Text = "Period:" + Global.CustomDateTimeToDateTimeFormatString(creditClass.Period);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Period:", Global.CustomDateTimeToDateTimeFormatString(creditClass.Period) });
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Applies the Set_AccountClass contract to CreditClass. An unchecked node returns true
        /// with an empty msg, a null Tag gives "Error:Class is null", and exceptions become " Set
        /// failed: " messages. Unmatched text returns false with an empty msg. Labels are tested in
        /// the same order CreateTreeNode_CreditClass adds them.
        /// </summary>
        public bool Set_CreditClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                // The Tag must hold a CreditClass. A null Tag reaches the else branch, and any
                // other type throws InvalidCastException, which the catch reports.
                ClassTemplate.CreditClass Defaultcreditclass = (ClassTemplate.CreditClass)child.Tag;
                if (Defaultcreditclass != null)
                {
                    if (child.Text.Contains("Current Credit Amount"))
                    {
                        ret = Defaultcreditclass.SetCurrentCreditAmount(dlmsOper);
                        msg = "Set Current Credit Amount " + (ret ? "OK" : "Failed") + "\n  Current Credit Amount:" + Defaultcreditclass.CurrentCreditAmount.ToString();
                    }
                    else if (child.Text.Contains("Credit Type"))
                    {
                        ret = Defaultcreditclass.SetCreditType(dlmsOper);
                        msg = "Set Credit Type " + (ret ? "OK" : "Failed") + "\n  Credit Type:" + Defaultcreditclass.CreditType.ToString();
                    }
                    else if (child.Text.Contains("Priority"))
                    {
                        ret = Defaultcreditclass.SetPriority(dlmsOper);
                        msg = "Set Priority " + (ret ? "OK" : "Failed") + "\n  Priority:" + Defaultcreditclass.Priority.ToString();
                    }
                    else if (child.Text.Contains("Warning Threshold"))
                    {
                        ret = Defaultcreditclass.SetWarningThreshold(dlmsOper);
                        msg = "Set Warning Threshold " + (ret ? "OK" : "Failed") + "\n  Warning Threshold:" + Defaultcreditclass.WarningThreshold.ToString();
                    }
                    else if (child.Text.Contains("Limit"))
                    {
                        ret = Defaultcreditclass.SetLimit(dlmsOper);
                        msg = "Set Limit " + (ret ? "OK" : "Failed") + "\n  Limit:" + Defaultcreditclass.Limit.ToString();
                    }
                    else if (child.Text.Contains("Credit Configuration"))
                    {
                        // The configuration text is captured before SetCreditConfiguration runs,
                        // with null or empty shown as "".
                        string str = "";
                        if (!string.IsNullOrEmpty(Defaultcreditclass.CreditConfiguration))
                        {
                            str = Defaultcreditclass.CreditConfiguration.ToString();
                        }
                        ret = Defaultcreditclass.SetCreditConfiguration(dlmsOper);
                        msg = "Set Credit Configuration " + (ret ? "OK" : "Failed") + "\n  Credit Configuration:" + str;
                    }
                    else if (child.Text.Contains("Credit Status"))
                    {
                        ret = Defaultcreditclass.SetCreditStatus(dlmsOper);
                        msg = "Set Credit Status " + (ret ? "OK" : "Failed") + "\n  Credit Status:" + Defaultcreditclass.CreditStatus.ToString();
                    }
                    else if (child.Text.Contains("Preset Credit Amount"))
                    {
                        ret = Defaultcreditclass.SetPresetCreditAmount(dlmsOper);
                        msg = "Set Preset Credit Amount " + (ret ? "OK" : "Failed") + "\n  Preset Credit Amount:" + Defaultcreditclass.PresetCreditAmount.ToString();
                    }
                    else if (child.Text.Contains("Credit Available Threshold"))
                    {
                        ret = Defaultcreditclass.SetCreditAvaliableThreshold(dlmsOper);
                        msg = "Set Credit Available Threshold " + (ret ? "OK" : "Failed") + "\n  Credit Available Threshold:" + Defaultcreditclass.CreditAvailableThreshold.ToString();
                    }
                    else if (child.Text.Contains("Period"))
                    {
                        ret = Defaultcreditclass.SetPeriod(dlmsOper);
                        msg = "Set Period " + (ret ? "OK" : "Failed") + "\n  Period:" + Global.CustomDateTimeToDateTimeFormatString(Defaultcreditclass.Period);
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
        /// Strips the value a refresh appended, so "Priority:3" becomes "Priority" and
        /// "Period:&lt;time&gt;" becomes "Period". Labels are tested in the same order as
        /// Set_CreditClass and RefreshTreeNode_CreditClass. Text that matches no label is left
        /// unchanged.
        /// </summary>
        public void InitRefreshTreeNode_CreditClass(TreeNode child)
        {
            if (child.Text.Contains("Current Credit Amount"))
            {
                child.Text = "Current Credit Amount";
            }
            else if (child.Text.Contains("Credit Type"))
            {
                child.Text = "Credit Type";
            }
            else if (child.Text.Contains("Priority"))
            {
                child.Text = "Priority";
            }
            else if (child.Text.Contains("Warning Threshold"))
            {
                child.Text = "Warning Threshold";
            }
            else if (child.Text.Contains("Limit"))
            {
                child.Text = "Limit";
            }
            else if (child.Text.Contains("Credit Configuration"))
            {
                child.Text = "Credit Configuration";
            }
            else if (child.Text.Contains("Credit Status"))
            {
                child.Text = "Credit Status";
            }
            else if (child.Text.Contains("Preset Credit Amount"))
            {
                child.Text = "Preset Credit Amount";
            }
            else if (child.Text.Contains("Credit Available Threshold"))
            {
                child.Text = "Credit Available Threshold";
            }
            else if (child.Text.Contains("Period"))
            {
                child.Text = "Period";
            }
        }

        /// <summary>
        /// Builds the same Function and Item layout as CreateXmlElement_AccountClass, using
        /// CreditClass rights 2 to 11 and the class name "CreditClass". No name is cleared before
        /// serializing. LoadXmlCreateTreeNode_CreditClass reads this back by taking the Function's
        /// first child and that node's first child as the serialized object.
        /// </summary>
        public System.Xml.XmlElement CreateXmlElement_CreditClass(TreeNode treenode, NodeClass nodeclass, System.Xml.XmlDocument xmldoc)
        {
            System.Xml.XmlElement retXmlElement = xmldoc.CreateElement("Function");
            SetAttributeNode(retXmlElement, treenode.Text, nodeclass.tItle, "CreditClass", treenode.Checked);
            ClassTemplate.CreditClass creditClass = (ClassTemplate.CreditClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                System.Xml.XmlElement altNode = xmldoc.CreateElement("Item");
                // As in the account export, the Item's flag mirrors the parent node's check state.
                altNode.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                if (Global.CheckRight(creditClass.lstRight, 2))
                {
                    SetAttribute(altNode, treenode, "Current Credit Amount", "");
                }
                if (Global.CheckRight(creditClass.lstRight, 3))
                {
                    SetAttribute(altNode, treenode, "Credit Type", "");
                }
                if (Global.CheckRight(creditClass.lstRight, 4))
                {
                    SetAttribute(altNode, treenode, "Priority", "");
                }
                if (Global.CheckRight(creditClass.lstRight, 5))
                {
                    SetAttribute(altNode, treenode, "Warning Threshold", "");
                }
                if (Global.CheckRight(creditClass.lstRight, 6))
                {
                    SetAttribute(altNode, treenode, "Limit", "");
                }
                if (Global.CheckRight(creditClass.lstRight, 7))
                {
                    SetAttribute(altNode, treenode, "Credit Configuration", "");
                }
                if (Global.CheckRight(creditClass.lstRight, 8))
                {
                    SetAttribute(altNode, treenode, "Credit Status", "");
                }
                if (Global.CheckRight(creditClass.lstRight, 9))
                {
                    SetAttribute(altNode, treenode, "Preset Credit Amount", "");
                }
                if (Global.CheckRight(creditClass.lstRight, 10))
                {
                    SetAttribute(altNode, treenode, "Credit Available Threshold", "");
                }
                if (Global.CheckRight(creditClass.lstRight, 11))
                {
                    SetAttribute(altNode, treenode, "Period", "");
                }
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(ClassTemplate.CreditClass));
                    xmlSerializer.Serialize(ms, creditClass);
                    // LoadXml replaces xmldoc's content, and the new root is moved under altNode.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
                    altNode.AppendChild(xmldoc.DocumentElement);
                }
                // Only nodes with children get an Item and a serialized object.
                retXmlElement.AppendChild(altNode);
            }
            return retXmlElement;
        }
        #endregion

        #region

        /// <summary>
        /// Builds three fixed children, "Mode", "Listening window" and "List of allowed callers",
        /// with no rights check. All three share nodeclass.baseClass as their Tag.
        /// </summary>
        public void CreateTreeNode_AutoAnswerClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);
            TreeNode child = new TreeNode();
            child.Text = "Mode";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "Listening window";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "List of allowed callers";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }
        #endregion
    }
}

/*
 * Rebuilds a WinForms tree from a loaded XML document and writes timestamped status lines to text
 * boxes. FillTreeViewNodes_ByLoadXml walks an XmlNodeList recursively. Each "Node" element becomes
 * a grouping TreeNode backed by a NodeClass, and each "Function" element goes to
 * GetFunctionTreeNode_ByLoadXml. That method picks a loader by the BaseClass attribute and leaves
 * the parsed object on the TreeNode's Tag. Errors at every level are rethrown with the method name
 * prefixed to the message, so a nested failure arrives with a chain of prefixes. The
 * showInformation overloads marshal onto the control's UI thread before writing, and
 * ShowSetInformation formats a success or failure line through the RichTextBox overload.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Xml;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using SmartSet.Forms.Configure.Rose;
using System.Drawing;
using SmartSet.Forms.ClassTemplate;
using System.Reflection;
using System.Security.Cryptography;
using AccessRight;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        /// <summary>
        /// Fills treeNodeCollection in place and returns NodeClass objects only for "Node" elements
        /// at this level. "Function" elements are added to the tree but never appear in the
        /// returned list.
        /// </summary>
        private List<NodeClass> FillTreeViewNodes_ByLoadXml(TreeNodeCollection treeNodeCollection, XmlNodeList xmlnodeList, XmlDocument doc)
        {
            List<NodeClass> nodeList = new List<NodeClass>();

            // If either argument is null, nothing is added and an empty list is returned.
            if (xmlnodeList != null && treeNodeCollection != null)
            {
                foreach (XmlNode xn in xmlnodeList)
                {
                    try
                    {
                        // Elements with any other name are silently skipped, and so are comment or
                        // text nodes.
                        if (xn.Name == "Node")
                        {
                            NodeClass nodeC = new NodeClass();
                            // A missing Title attribute makes the indexer return null. The
                            // resulting NullReferenceException is caught below and rethrown with
                            // the method prefix, as is a missing IsChecked at the Checked
                            // assignment.
                            nodeC.tItle = xn.Attributes["Title"].Value;
                            nodeC.nodeType = NodeType.nt_Node;
                            TreeNode nodeT = new TreeNode();
                            nodeT.Text = nodeC.tItle;
                            nodeT.ForeColor = Color.MediumBlue;

                            if (xn.ChildNodes != null && xn.ChildNodes.Count > 0)
                            {
                                // Recursion fills nodeT.Nodes before nodeT is attached to its
                                // parent. Nested function nodes land in the tree, but
                                // nodeC.nodeList only receives the nested "Node" entries returned
                                // by the call.
                                nodeC.nodeList = FillTreeViewNodes_ByLoadXml(nodeT.Nodes, xn.ChildNodes, doc);
                            }

                            nodeT.Tag = nodeC;
                            // Only the exact string "1" checks the node; any other value, such as
                            // "true", leaves it unchecked.
                            nodeT.Checked = (xn.Attributes["IsChecked"].Value == "1" ? true : false);
                            treeNodeCollection.Add(nodeT);

                            nodeList.Add(nodeC);

                        }
                        else if (xn.Name == "Function")
                        {
                            treeNodeCollection.Add(GetFunctionTreeNode_ByLoadXml(xn, doc));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message text is carried forward, with no inner exception. A
                        // failure two groups deep therefore reads
                        // "FillTreeViewNodes_ByLoadXml-FillTreeViewNodes_ByLoadXml-…" followed by
                        // the message from the innermost call.
                        throw new Exception("FillTreeViewNodes_ByLoadXml-" + ex.Message);
                    }

                }
            }
            return nodeList;
        }

        /// <summary>
        /// Builds one function TreeNode and its nt_Function NodeClass, then chooses how to fill it
        /// from BaseClass. Four list types are parsed inline. Most other cases pass tNode and nodeC
        /// to a LoadXmlCreateTreeNode_* helper, which sets the text, checked state, Tag and any
        /// child nodes.
        /// </summary>
        private TreeNode GetFunctionTreeNode_ByLoadXml(XmlNode xmlnode, XmlDocument doc)
        {
            try
            {
                TreeNode tNode = new TreeNode();
                tNode.ForeColor = Color.Purple;
                NodeClass nodeC = new NodeClass();
                nodeC.tItle = xmlnode.Attributes["Title"].Value;
                nodeC.nodeType = NodeType.nt_Function;
                // classId is optional. When it is absent, or reading it throws, the exception is
                // swallowed and nodeC.classId keeps whatever value NodeClass starts with.
                try
                {
                    if (xmlnode.Attributes["classId"] != null)
                    {
                        nodeC.classId = xmlnode.Attributes["classId"].Value;
                    }

                }
                catch { }
                // BaseClass is required. If it is missing, the null access throws and is reported
                // through the wrapper at the end of this method.
                string baseClass = xmlnode.Attributes["BaseClass"].Value;
                switch (baseClass)
                {
                    case "TimeClock":
                        LoadXmlCreateTreeNode_TimeClock(tNode, xmlnode, nodeC, new MeterClass());
                        break;
                    case "CommonListClass":
                        tNode.Text = xmlnode.Attributes["Name"].Value;
                        tNode.Checked = GetIsChecked_ByXml(xmlnode);
                        // Each child element of a CommonListClass wraps one serialized DataItem as
                        // its first child. The wrapper's own attributes supply that item's checked
                        // state.
                        List<DataItem> dataitems = new List<DataItem>();
                        foreach (XmlNode xn in xmlnode.ChildNodes)
                        {
                            DataItem item = null;
                            // The inner element is loaded as a standalone document, saved to a
                            // stream and rewound, and then XmlSerializer turns it back into a
                            // DataItem. Its root element must therefore match what XmlSerializer
                            // expects for DataItem.
                            using (MemoryStream ms = new MemoryStream())
                            {
                                XmlDocument itemDoc = new XmlDocument();
                                // A wrapper with no child element has a null FirstChild. That
                                // throws, and the whole function node fails to load.
                                itemDoc.LoadXml(xn.FirstChild.OuterXml);
                                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DataItem));
                                itemDoc.Save(ms);
                                ms.Position = 0;
                                item = (DataItem)serializer.Deserialize(ms);
                            }
                            // ParseClass is not read from the XML. It is rebuilt from
                            // fullRegisterType by formatting it with Global.GetStrFormat and then
                            // looking up the matching parse class.
                            item.ParseClass = Global.GetParseClass(Global.GetStrFormat(item.fullRegisterType));
                            // ResultNoUnit is derived only when it is empty and Result holds a
                            // real value. The placeholders "--" and "/" are skipped, so for them
                            // ResultNoUnit stays empty.
                            if (string.IsNullOrEmpty(item.ResultNoUnit) && !string.IsNullOrEmpty(item.Result) && item.Result != "--" && item.Result != "/")
                            {
                                OctetStringToStringClass octetConvert = new OctetStringToStringClass();
                                item.ResultNoUnit = octetConvert.Encode(item.Result).ToString();
                            }

                            TreeNode itemNode = new TreeNode();
                            itemNode.Text = GetTreeNodeText_DataItem(item);
                            // The checked state comes from the wrapper element xn, not from the
                            // serialized DataItem inside it.
                            itemNode.Checked = GetIsChecked_ByXml(xn);
                            // Item nodes carry the DataItem itself as Tag, whereas the parent
                            // function node carries a NodeClass. Code reading Tags has to tell the
                            // two apart.
                            itemNode.Tag = item;
                            tNode.Nodes.Add(itemNode);

                            dataitems.Add(item);
                        }

                        // The collected items become the list object stored in nodeC.baseClass,
                        // and nodeC goes onto the parent's Tag. Their order matches the child
                        // nodes added above.
                        CommonListClass commonList = new CommonListClass();
                        commonList.dataItemList = dataitems;

                        nodeC.baseClass = commonList;
                        tNode.Tag = nodeC;

                        break;

                    // Follows the same wrapper-and-deserialize pattern as CommonListClass but for
                    // RoseThresholdClass. No ParseClass or ResultNoUnit fix-up is applied to these
                    // items.
                    case "RoseThresholdListClass":
                        tNode.Text = xmlnode.Attributes["Name"].Value;
                        tNode.Checked = GetIsChecked_ByXml(xmlnode);
                        List<RoseThresholdClass> itemsst = new List<RoseThresholdClass>();
                        foreach (XmlNode xn in xmlnode.ChildNodes)
                        {
                            RoseThresholdClass item = null;
                            using (MemoryStream ms = new MemoryStream())
                            {
                                XmlDocument itemDoc = new XmlDocument();
                                itemDoc.LoadXml(xn.FirstChild.OuterXml);
                                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(RoseThresholdClass));
                                itemDoc.Save(ms);
                                ms.Position = 0;
                                item = (RoseThresholdClass)serializer.Deserialize(ms);
                            }
                            TreeNode itemNode = new TreeNode();
                            itemNode.Text = GetTreeNodeText_DataItem(item);
                            itemNode.Checked = GetIsChecked_ByXml(xn);
                            itemNode.Tag = item;
                            tNode.Nodes.Add(itemNode);

                            itemsst.Add(item);
                        }

                        RoseThresholdListClass roseThreshold = new RoseThresholdListClass();
                        roseThreshold.itemList = itemsst;

                        nodeC.baseClass = roseThreshold;
                        tNode.Tag = nodeC;

                        break;

                    // Each child is handed to a helper that adds its own tree node under tNode and
                    // returns the parsed register.
                    case "DemandRegisterListClass":
                        tNode.Checked = GetIsChecked_ByXml(xmlnode);
                        List<DemandRegisterClass> itemsdd = new List<DemandRegisterClass>();
                        foreach (XmlNode xn in xmlnode.ChildNodes)
                        {
                            itemsdd.Add(LoadXmlCreateTreeNode_DemandRegisterClass(tNode, xn));
                        }

                        DemandRegisterListClass register = new DemandRegisterListClass();
                        register.demandRegisterList = itemsdd;

                        nodeC.baseClass = register;
                        // Text is set only after the loop so it can include the count. For
                        // example, a Name of "Demand" with three children gives "Demand -
                        // Count=3".
                        tNode.Text = xmlnode.Attributes["Name"].Value + " - Count=" + itemsdd.Count.ToString();
                        tNode.Tag = nodeC;

                        break;

                    // Works like the demand-register case: per-child helpers add the tree nodes,
                    // and the caption shows the resulting count.
                    case "ExtendedRegisterListClass":
                        tNode.Checked = GetIsChecked_ByXml(xmlnode);
                        List<ExtendedRegisterClass> itemserr = new List<ExtendedRegisterClass>();
                        foreach (XmlNode xn in xmlnode.ChildNodes)
                        {
                            itemserr.Add(LoadXmlCreateTreeNode_ExtendedRegisterClass(tNode, xn));
                        }

                        ExtendedRegisterListClass extendRegister = new ExtendedRegisterListClass();
                        extendRegister.extendedRegisterList = itemserr;

                        nodeC.baseClass = extendRegister;
                        tNode.Text = xmlnode.Attributes["Name"].Value + " - Count=" + itemserr.Count.ToString();
                        tNode.Tag = nodeC;
                        break;
                    // From here on, each case delegates entirely to its helper, which fills tNode
                    // and nodeC from the same xmlnode.
                    case "LoadProfileExtend":
                        LoadXmlCreateTreeNode_LoadProfileExtend(tNode, xmlnode, nodeC);
                        break;
                    case "ActiveCalendar":
                        LoadXmlCreateTreeNode_ActiveCalendar(tNode, xmlnode, nodeC);
                        break;
                    case "SingleActionSchedule":
                        LoadXmlCreateTreeNode_SingleActionSchedule(tNode, xmlnode, nodeC);
                        break;
                    case "DisconnectClass":
                        LoadXmlCreateTreeNode_DisconnectClass(tNode, xmlnode, nodeC);
                        break;
                    case "LimiterClass":
                        LoadXmlCreateTreeNode_LimiterClass(tNode, xmlnode, nodeC);
                        break;
                    case "RegisterMonitorClass":
                        LoadXmlCreateTreeNode_RegisterMonitorClass(tNode, xmlnode, nodeC);
                        break;
                    case "IecHdlcSetupClass":
                        LoadXmlCreateTreeNode_IecHdlcSetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "IECLocalPortSetupClass":
                        LoadXmlCreateTreeNode_IECLocalPortSetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "UnbalanceLoadDetectionClass":
                        LoadXmlCreateTreeNode_UnbalanceLoadDetectionClass(tNode, xmlnode, nodeC);
                        break;
                    case "LocalAuthProtClass":
                        LoadXmlCreateTreeNode_LocalAuthProtClass(tNode, xmlnode, nodeC);
                        break;
                    case "GprsKeepAliveTimeClass":
                        LoadXmlCreateTreeNode_GprsKeepAliveTimeClass(tNode, xmlnode, nodeC);
                        break;
                    case "GPRSModernSetupClass":
                        LoadXmlCreateTreeNode_GPRSModernSetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "Cetus02MessageHandlerClass":
                        LoadXmlCreateTreeNode_Cetus02MessageHandlerClass(tNode, xmlnode, nodeC);
                        break;
                    case "CDMADiagnosticClass":
                        LoadXmlCreateTreeNode_CDMADiagnosticClass(tNode, xmlnode, nodeC);
                        break;
                    case "GSMDiagnosticV1Class":
                        LoadXmlCreateTreeNode_GSMDiagnosticV1Class(tNode, xmlnode, nodeC);
                        break;
                    case "PPPSetupClass":
                        LoadXmlCreateTreeNode_PPPSetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "MacAddressSetupClass":
                        LoadXmlCreateTreeNode_MacAddressSetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "IPv4SetupClass":
                        LoadXmlCreateTreeNode_IPv4SetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "IPv6SetupClass":
                        LoadXmlCreateTreeNode_IPv6SetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "TcpUdpSetupClass":
                        LoadXmlCreateTreeNode_TcpUdpSetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "AccountClass":
                        LoadXmlCreateTreeNode_AccountClass(tNode, xmlnode, nodeC);
                        break;
                    case "CreditClass":
                        LoadXmlCreateTreeNode_CreditClass(tNode, xmlnode, nodeC);
                        break;
                    case "NormaStatusWordClass":
                        LoadXmlCreateTreeNode_NormaStatusWordClass(tNode, xmlnode, nodeC);
                        break;
                    // A DataClass is only loaded when classId, with spaces removed and case
                    // ignored, equals "CetusStatusForm", so "Cetus Status Form" also matches.
                    // Otherwise tNode is returned with no text and no Tag.
                    case "DataClass":
                        if (nodeC.classId.Replace(" ", "").Equals("CetusStatusForm", StringComparison.OrdinalIgnoreCase))
                        {
                            LoadXmlCreateTreeNode_CetusStatusForm(tNode, xmlnode, nodeC);
                        }
                        break;
                    case "Cetus02PeriodicPingConfigurationClass":
                        LoadXmlCreateTreeNode_Cetus02PeriodicPingConfigurationClass(tNode, xmlnode, nodeC);
                        break;
                    case "Cetus02NetworkInformationClass":
                        LoadXmlCreateTreeNode_Cetus02NetworkInformationClass(tNode, xmlnode, nodeC);
                        break;
                    case "Cetus02FOTAimageFTPSServerAddressClass":
                        LoadXmlCreateTreeNode_Cetus02FOTAimageFTPSServerAddressClass(tNode, xmlnode, nodeC);
                        break;
                    case "Cetus02FOTAimageFTPSServerAccessCredentialClass":
                        LoadXmlCreateTreeNode_Cetus02FOTAimageFTPSServerAccessCredentialClass(tNode, xmlnode, nodeC);
                        break;
                    case "Cetus02FirmwareUpgradeImageFileNameClass":
                        LoadXmlCreateTreeNode_Cetus02FirmwareUpgradeImageFileNameClass(tNode, xmlnode, nodeC);
                        break;
                    case "CetusStatusClass":
                        LoadXmlCreateTreeNode_CetusStatusClass(tNode, xmlnode, nodeC);
                        break;
                    case "Cetus02PHYRandomizationClass":
                        LoadXmlCreateTreeNode_Cetus02PHYRandomizationClass(tNode, xmlnode, nodeC);
                        break;
                    case "Beryl06FriendlyPeriodClass":
                        LoadXmlCreateTreeNode_Beryl06FriendlyPeriodClass(tNode, xmlnode, nodeC);
                        break;
                    case "Beryl06FriendlyWeekClass":
                        LoadXmlCreateTreeNode_Beryl06FriendlyWeekClass(tNode, xmlnode, nodeC);
                        break;
                    case "Beryl06FriendlySpecialDayClass":
                        LoadXmlCreateTreeNode_Beryl06FriendlySpecialDayClass(tNode, xmlnode, nodeC);
                        break;
                    case "RoseLimiterPeriodClass":
                        LoadXmlCreateTreeNode_RoseLimiterPeriodClass(tNode, xmlnode, nodeC);
                        break;
                    case "Cetus02ConfigurationEventIdClass":
                        LoadXmlCreateTreeNode_Cetus02ConfigurationEventIdClass(tNode, xmlnode, nodeC);
                        break;
                    case "DataItem":
                        LoadXmlCreateTreeNode_DataItem(tNode, xmlnode, nodeC);
                        break;
                    case "AutoAnswerClass":
                        LoadXmlCreateTreeNode_AutoAnswerClass(tNode, xmlnode, nodeC);
                        break;
                    case "AutoConnectClass":
                        LoadXmlCreateTreeNode_AutoConnectClass(tNode, xmlnode, nodeC);
                        break;
                    case "PushSetupClass":
                        LoadXmlCreateTreeNode_PushSetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "SecuritySetupClass":
                        LoadXmlCreateTreeNode_SecuritySetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "ModemConfiguratioClass":
                        LoadXmlCreateTreeNode_ModemConfiguratioClass(tNode, xmlnode, nodeC);
                        break;
                    case "MBusClientSetupClass":
                        LoadXmlCreateTreeNode_MBusClientSetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "RegisterActivationClass":
                        LoadXmlCreateTreeNode_RegisterActivationClass(tNode, xmlnode, nodeC);
                        break;
                    case "Holiday":
                        LoadXmlCreateTreeNode_Holiday(tNode, xmlnode, nodeC);
                        break;
                    case "MBusMasterPortSetupClass":
                        LoadXmlCreateTreeNode_MBusMasterPortSetupClass(tNode, xmlnode, nodeC);
                        break;
                    case "Cetus02OpticalPortLockoutClass":
                        LoadXmlCreateTreeNode_Cetus02OpticalPortLockoutClass(tNode, xmlnode, nodeC);
                        break;
                    case "ScriptTableClass":
                        LoadXmlCreateTreeNode_ScriptTableClass(tNode, xmlnode, nodeC);
                        break;
                    case "LionSmsStepTariffClass":
                        LoadXmlCreateTreeNode_LionSmsStepTariffClass(tNode, xmlnode, nodeC);
                        break;
                    case "StatusWordsClassEx":
                        LoadXmlCreateTreeNode_StatusWordsClassEx(tNode, xmlnode, nodeC);
                        break;
                    case "EventLogFilterDetailClass":
                        LoadXmlCreateTreeNode_EventLogFilterDetailClass(tNode, xmlnode, nodeC);
                        break;
                    case "DataListClass":
                        LoadXmlCreateTreeNode_DataListClass(tNode, xmlnode, nodeC);
                        break;
                    // An unrecognised BaseClass still yields a node whose text comes from
                    // GetTreeNodeText(nodeC). It has no Tag and stays unchecked.
                    default:
                        tNode.Text = GetTreeNodeText(nodeC);
                        break;
                }


                // The node is returned unattached; the caller adds it to its collection.
                return tNode;
            }
            catch (Exception ex)
            {
                // As in FillTreeViewNodes_ByLoadXml, only the message survives, prefixed with this
                // method's name. When called from there, it gains that method's prefix as well.
                throw new Exception("GetFunctionTreeNode_ByLoadXml-" + ex.Message);
            }
        }        

        #region 显示设置信息
        /// <summary>
        /// Appends one coloured, timestamped line to a RichTextBox from any thread. Invoke blocks
        /// until the UI thread has rerun this same call with the same arguments, and that run takes
        /// the else branch.
        /// </summary>
        private void showInformation(RichTextBox txtMemo, string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (txtMemo.InvokeRequired)
            {
                txtMemo.Invoke(new MethodInvoker(() => { showInformation(txtMemo, msg, status, iType); }));
            }
            else
            {
                // Caps the log size. Once it holds more than 10000 lines, the oldest 100 are
                // dropped before appending; for example, 10001 lines are cut to the last 9901, and
                // then the new line is added.
                int count = 10000;
                int clearCount = 100;
                if (txtMemo.Lines.Length > count)
                {
                    string[] str_rn = txtMemo.Lines;
                    string[] str_n = new string[str_rn.Length - clearCount];
                    Array.Copy(str_rn, clearCount, str_n, 0, str_n.Length);
                    txtMemo.Lines = str_n;
                }
                // Selection colours set right before AppendText apply to the text being appended.
                // Normal is green, warning is dark orange, error is dark red, and any other state
                // is black.
                txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green :
                    status == en_state.en_warning ? Color.DarkOrange :
                    status == en_state.en_error ? Color.DarkRed : Color.Black;
                // The background follows iType: 0 is light yellow, 1 is azure, and any other
                // value, including the default 2, is light gray.
                txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : iType == 1 ? Color.Azure : Color.LightGray;
                // Each line starts with a local timestamp to the millisecond and two spaces, e.g.
                // "2000-01-01 08:30:05.123  message".
                txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
                txtMemo.AppendText("\r\n");
                // Moving the caret to the end keeps the newest line in view.
                txtMemo.ScrollToCaret();
            }
        }

        /// <summary>
        /// The TextBox overload shows only the latest message. It replaces the whole text, adds no
        /// timestamp, and colours the entire box, using the same colour mapping as the RichTextBox
        /// overload.
        /// </summary>
        private void showInformation(TextBox txtMemo, string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (txtMemo.InvokeRequired)
            {
                txtMemo.Invoke(new MethodInvoker(() => { showInformation(txtMemo, msg, status, iType); }));
            }
            else
            {
                txtMemo.Text = msg;
                txtMemo.BackColor = iType == 0 ? Color.LightYellow : iType == 1 ? Color.Azure : Color.LightGray;
                txtMemo.ForeColor = status == en_state.en_normal ? Color.Green :
                    status == en_state.en_warning ? Color.DarkOrange :
                    status == en_state.en_error ? Color.DarkRed : Color.Black;
            }
        }

        /// <summary>
        /// Turns a boolean outcome into a log line. For example, Item "Clock" with true logs
        /// "Clock......[Success]" in green on azure, and with false logs "Clock......[Failed]" in
        /// dark red on light yellow.
        /// </summary>
        private void ShowSetInformation(RichTextBox txtMemo, string Item, bool rlt)
        {
            showInformation(txtMemo, Item + "......[" + (rlt ? "Success" : "Failed") + "]", rlt ? en_state.en_normal : en_state.en_error, rlt ? 1 : 0);
        }
        #endregion
    }
}

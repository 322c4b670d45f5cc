/*
 * Writes the parameters held under one tree node to a meter through a DLMSOperator connection and
 * reports each outcome in a RichTextBox. SetByTreeNode reads the NodeClass stored in the node's
 * Tag and picks one branch by the runtime type of its baseClass. Most branches pass each child
 * node in turn to a type-specific Set_ method of this partial class. A final group passes the node
 * itself to its setter. Each setter writes its status text into one shared ref string, which is
 * shown through ShowSetInformation with that call's success flag, and all success flags are ANDed
 * into the returned value.
 */
using System;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using System.Timers;
using SmartSet.Forms;
using BLL;
using Utils;
using SmartSet.Forms.Configure.Amber;
using SmartSet.Forms.FID2;
using SmartSet.Forms.Cetus;
using SmartSet.Forms.Configure.Beryl06;
using SmartSet.Forms.Commands;
using SmartSet.Forms.Read;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Configure.Rose;

namespace SmartSet.BatchSetting {
    public partial class BatchSettingParamExportClass {
        /// <summary>
        /// Returns true only if every setter it called reported success. A node with no children in
        /// a per-child branch, or a baseClass that matches none of the branches, sends nothing and
        /// still returns true. Example: three children whose setters return true, false, true give
        /// true &amp; true &amp; false &amp; true = false. All three children are still attempted,
        /// because a failure does not end the loop.
        /// </summary>
        public bool SetByTreeNode(TreeNode treenode, RichTextBox txtMemo, DLMSOperator Dlmsoper)
        {
            // Tag must hold a NodeClass. Any other object makes this cast throw
            // InvalidCastException. A null Tag leaves nodeClass null, so the first baseClass
            // access below throws NullReferenceException.
            NodeClass nodeClass = (NodeClass)treenode.Tag;
            // Passed by ref to every setter called below, so it holds the status text of the
            // latest call. Only non-empty text is written to the memo.
            String mesg = string.Empty;
            // Holds the result of the latest setter call only. It is reported with that call's
            // message and then ANDed into bflag, which starts true so that an AND over zero
            // results stays true.
            bool setOk = false;
            //是否成功设置
            bool bflag = true;
            //是否终止设置
            bool bstop = false;
            // The branches are type tests tried in order, so the first type that baseClass is, or
            // derives from, wins. A type that derives from one tested earlier in this chain can
            // only reach the earlier branch. A new subclass therefore has to be placed above its
            // base type.
            if(nodeClass.baseClass is CommonListClass)
            {
                var commonListClass = (CommonListClass)nodeClass.baseClass;
                // A list node with no children sends nothing, and bflag stays true.
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    // Children are handled in tree order, with one setter call per child.
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        // When bstop is set, the loop ends before the next child is sent, and
                        // bflag keeps the results gathered so far.
                        if (bstop) break;
                        // Set_DataItem gets the child node, not the list, and writes its status
                        // into mesg. The same setter also serves the DataItem branch further down,
                        // which labels its messages differently.
                        setOk = Set_DataItem(Dlmsoper, item, ref mesg);
                        // In this branch and the next two, each message is labelled with the
                        // child's own text, so each memo line names the item it concerns. Most
                        // later branches label with the parent node's text instead.
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, item.Text + " " + mesg, setOk);
                        // &= keeps bflag false once any child fails, while the children after it
                        // are still attempted.
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is RoseThresholdListClass)
            {
                var commonListClass = (RoseThresholdListClass)nodeClass.baseClass;
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Each child of a RoseThresholdListClass node is written by
                        // Set_RoseThresholdClass, one call per child, with the same child-text
                        // labelling as above.
                        setOk = Set_RoseThresholdClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, item.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加DemandRegisterListClass设置的支持
            else if (nodeClass.baseClass is DemandRegisterListClass)
            {
                // DemandRegisterListClass nodes are two levels deep. The outer loop only walks the
                // group nodes, and the setter is called on each grandchild.
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        // A group with no children makes no call and adds nothing to bflag.
                        foreach (TreeNode item2 in item.Nodes)
                        {
                            if (bstop) break;
                            // Set_DemandRegisterClass gets the grandchild item2, not its group.
                            setOk = Set_DemandRegisterClass(Dlmsoper, item2, ref mesg);
                            // The label comes from the group node item, not from item2, so every
                            // register in one group is reported under the same group text.
                            // Example: a group captioned "Demand" with two registers produces up
                            // to two memo lines, both starting "Demand ".
                            if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, item.Text + " " + mesg, setOk);
                            bflag &= setOk;
                        }
                    }
                }
            }
            //添加TimeClock设置的支持
            else if (nodeClass.baseClass is TimeClock)
            {
                // From here on, the per-child branches share one pattern. There is one setter call
                // per child, and each message is labelled with treenode.Text, the caption of the
                // node passed in, so every child's line carries the same prefix.
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        setOk = Set_TimeClock(Dlmsoper, item, ref mesg);
                        // Example: a TimeClock node captioned "Clock" with two children yields up
                        // to two memo lines, each made of "Clock ", then that child's message.
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加LoadProfile extend设置的支持
            else if (nodeClass.baseClass is LoadProfileExtend)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_LoadProfileExtend is called once per child. A failing child makes
                        // the whole call return false, but the remaining children are still sent.
                        setOk = Set_LoadProfileExtend(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is ActiveCalendar)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_ActiveCalendar is called once per child node, so calendar settings
                        // spread over several children go out as several separate calls, in tree
                        // order.
                        setOk = Set_ActiveCalendar(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is SingleActionSchedule)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Each child of a SingleActionSchedule node goes to
                        // Set_SingleActionSchedule. Its result is shown under the schedule node's
                        // caption.
                        setOk = Set_SingleActionSchedule(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加DisconnectClass设置的支持
            else if (nodeClass.baseClass is Forms.DisconnectClass)
            {
                // The type name is qualified with Forms, so the test refers to the DisconnectClass
                // declared under SmartSet.Forms.
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        setOk = Set_DisconnectClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加LimiterClass设置的支持
            else if (nodeClass.baseClass is SmartSet.Forms.Configure.LimiterClass)
            {
                // The fully qualified SmartSet.Forms.Configure.LimiterClass pins the test to that
                // one type, as with RegisterMonitorClass in the next branch.
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        setOk = Set_LimiterClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加RegisterMonitorClass设置的支持
            else if (nodeClass.baseClass is SmartSet.Forms.Configure.RegisterMonitorClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_RegisterMonitorClass receives one child per call. Its message, if
                        // any, is prefixed with the monitor node's caption.
                        setOk = Set_RegisterMonitorClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加IecHdlcSetup设置的支持
            else if (nodeClass.baseClass is IecHdlcSetupClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // The HDLC setup children are written one by one. A failure in one does
                        // not keep the rest from being sent.
                        setOk = Set_IecHdlcSetupClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加IECLocalPortSetupClass设置的支持
            else if (nodeClass.baseClass is IECLocalPortSetupClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Each child of an IECLocalPortSetupClass node is passed to
                        // Set_IECLocalPortSetupClass, in tree order.
                        setOk = Set_IECLocalPortSetupClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加UnbalanceLoadDetectionClass类的支持
            else if (nodeClass.baseClass is UnbalanceLoadDetectionClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_UnbalanceLoadDetectionClass handles one child per call. The shared
                        // mesg carries its status back for display.
                        setOk = Set_UnbalanceLoadDetectionClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加LocalAuthProtClass类的支持
            else if (nodeClass.baseClass is LocalAuthProtClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Children of a LocalAuthProtClass node go one at a time to
                        // Set_LocalAuthProtClass.
                        setOk = Set_LocalAuthProtClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加GprsKeepAliveTimeClass的支持
            else if (nodeClass.baseClass is GprsKeepAliveTimeClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_GprsKeepAliveTimeClass is called for each child node, and its
                        // success is ANDed into the overall result.
                        setOk = Set_GprsKeepAliveTimeClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加GPRSModernSetupClass的支持
            else if (nodeClass.baseClass is GPRSModernSetupClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Each GPRS modem setup child is sent through Set_GPRSModernSetupClass,
                        // using the class name exactly as it is spelled.
                        setOk = Set_GPRSModernSetupClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加Cetus02MessageHandlerClass的支持
            else if (nodeClass.baseClass is Cetus02MessageHandlerClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Cetus02 message handler children are written one per call, and every
                        // reported line uses the parent caption.
                        setOk = Set_Cetus02MessageHandlerClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加CDMADiagnosticClass的支持
            else if (nodeClass.baseClass is CDMADiagnosticClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_CDMADiagnosticClass gets each child in turn. An empty message leaves
                        // the memo untouched for that child.
                        setOk = Set_CDMADiagnosticClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            //添加PPPSetupClass的支持
            else if (nodeClass.baseClass is PPPSetupClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Children of a PPPSetupClass node go to Set_PPPSetupClass. Their results
                        // join the same AND as every other branch.
                        setOk = Set_PPPSetupClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is MacAddressSetupClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_MacAddressSetupClass handles one child per call. Its result is shown
                        // with the MAC setup node's caption.
                        setOk = Set_MacAddressSetupClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is IPv4SetupClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // IPv4 setup children are written one by one through Set_IPv4SetupClass.
                        setOk = Set_IPv4SetupClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is IPv6SetupClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // IPv6 setup children are written one by one through Set_IPv6SetupClass,
                        // separate from the IPv4 branch above.
                        setOk = Set_IPv6SetupClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is TcpUdpSetupClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_TcpUdpSetupClass receives each child of the TCP/UDP setup node in
                        // tree order.
                        setOk = Set_TcpUdpSetupClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is AccountClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Children of an AccountClass node are passed to Set_AccountClass, one
                        // call each.
                        setOk = Set_AccountClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is CreditClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_CreditClass is called once per child of a CreditClass node.
                        setOk = Set_CreditClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is NormaStatusWordClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // NormaStatusWordClass children are handled by Set_NormaStatusWordClass.
                        // The name is used as it stands.
                        setOk = Set_NormaStatusWordClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is Cetus02PHYRandomizationClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Cetus02 PHY randomization children go to their own setter, one per call.
                        setOk = Set_Cetus02PHYRandomizationClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is Cetus02PeriodicPingConfigurationClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Each child of the periodic ping configuration node is sent through
                        // Set_Cetus02PeriodicPingConfigurationClass.
                        setOk = Set_Cetus02PeriodicPingConfigurationClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is Cetus02NetworkInformationClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_Cetus02NetworkInformationClass handles the network information
                        // children one at a time.
                        setOk = Set_Cetus02NetworkInformationClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is Cetus02FOTAimageFTPSServerAddressClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // FOTA image server address children are written by
                        // Set_Cetus02FOTAimageFTPSServerAddressClass. The next two branches cover
                        // the credential and file-name nodes of the same family.
                        setOk = Set_Cetus02FOTAimageFTPSServerAddressClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is Cetus02FOTAimageFTPSServerAccessCredentialClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Each credential child is passed to
                        // Set_Cetus02FOTAimageFTPSServerAccessCredentialClass. Its status text is
                        // shown under the parent caption.
                        setOk = Set_Cetus02FOTAimageFTPSServerAccessCredentialClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is Cetus02FirmwareUpgradeImageFileNameClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Children of the firmware upgrade image file name node go to
                        // Set_Cetus02FirmwareUpgradeImageFileNameClass.
                        setOk = Set_Cetus02FirmwareUpgradeImageFileNameClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is CetusStatusClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // A CetusStatusClass node is handled per child here. This differs from the
                        // later DataClass branch matched by the classId CetusStatusForm, which
                        // passes the whole node.
                        setOk = Set_CetusStatusClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is Beryl06FriendlyPeriodClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_Beryl06FriendlyPeriodClass gets each child of a
                        // Beryl06FriendlyPeriodClass node.
                        setOk = Set_Beryl06FriendlyPeriodClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is Beryl06FriendlyWeekClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Beryl06FriendlyWeekClass children are written one per call, in tree
                        // order.
                        setOk = Set_Beryl06FriendlyWeekClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is Beryl06FriendlySpecialDayClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Each special-day child is passed to Set_Beryl06FriendlySpecialDayClass.
                        setOk = Set_Beryl06FriendlySpecialDayClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is RoseLimiterPeriodClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_RoseLimiterPeriodClass handles the children of a
                        // RoseLimiterPeriodClass node one at a time.
                        setOk = Set_RoseLimiterPeriodClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is DataItem)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // This branch uses the same setter as the CommonListClass branch. Here the
                        // memo label is treenode.Text rather than each child's text, so lines from
                        // different children share one prefix.
                        setOk = Set_DataItem(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is AutoAnswerClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_AutoAnswerClass is called for each child of an AutoAnswerClass node.
                        setOk = Set_AutoAnswerClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is AutoConnectClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_AutoConnectClass is called for each child of an AutoConnectClass
                        // node.
                        setOk = Set_AutoConnectClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is PushSetupClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Each push setup child goes to Set_PushSetupClass, and its success joins
                        // bflag.
                        setOk = Set_PushSetupClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is SecuritySetupClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Security setup children are written one per call through
                        // Set_SecuritySetupClass.
                        setOk = Set_SecuritySetupClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is ModemConfiguratioClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // ModemConfiguratioClass children go to Set_ModemConfiguratioClass. The
                        // name is used as it stands.
                        setOk = Set_ModemConfiguratioClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is MBusClientSetupClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // M-Bus client setup children are passed one by one to
                        // Set_MBusClientSetupClass.
                        setOk = Set_MBusClientSetupClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is RegisterActivationClass)
            {
                if (treenode.Nodes != null && treenode.Nodes.Count > 0)
                {
                    foreach (TreeNode item in treenode.Nodes)
                    {
                        if (bstop) break;
                        // Set_RegisterActivationClass handles each child of a
                        // RegisterActivationClass node. This is the last branch that loops over
                        // children.
                        setOk = Set_RegisterActivationClass(Dlmsoper, item, ref mesg);
                        if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, treenode.Text + " " + mesg, setOk);
                        bflag &= setOk;
                    }
                }
            }
            else if (nodeClass.baseClass is Holiday)
            {
                // From Holiday onward, each branch sends the node as a whole instead of looping
                // over its children. If bstop is already set, the branch returns the current
                // bflag, still true at this point, without calling the setter.
                if (bstop) return bflag;
                // mesg is cleared first, so the memo shows text only if Set_Holiday writes some.
                mesg = string.Empty;
                setOk = Set_Holiday(Dlmsoper, treenode, ref mesg);
                // There is no caption prefix here: the message is shown as the setter wrote it.
                if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, mesg, setOk);
                bflag &= setOk;
            }
            else if (nodeClass.baseClass is DataClass && nodeClass.classId.Replace(" ", "").Equals("CetusStatusForm",StringComparison.OrdinalIgnoreCase))
            {
                // Reached only when baseClass is a DataClass whose classId, with spaces removed,
                // equals CetusStatusForm ignoring case. For example, "Cetus Status Form" and
                // "cetusstatusform" both match. Because && stops early, classId is read only for
                // DataClass instances, and a null classId there would throw on Replace. A
                // DataClass with any other classId falls through to the later tests.
                if (bstop) return bflag;
                mesg = string.Empty;
                // Set_CetusStatusForm receives the whole node and reports through mesg, like the
                // other whole-node setters.
                setOk = Set_CetusStatusForm(Dlmsoper, treenode, ref mesg);
                if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, mesg, setOk);
                bflag &= setOk;
            }
            else if (nodeClass.baseClass is MBusMasterPortSetupClass)
            {
                if (bstop) return bflag;
                mesg = string.Empty;
                // Set_MBusMasterPortSetupClass is given the M-Bus master port node itself, not its
                // children.
                setOk = Set_MBusMasterPortSetupClass(Dlmsoper, treenode, ref mesg);
                if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, mesg, setOk);
                bflag &= setOk;
            }
            else if (nodeClass.baseClass is Cetus02OpticalPortLockoutClass)
            {
                if (bstop) return bflag;
                mesg = string.Empty;
                // The optical port lockout node is written in a single call to its setter.
                setOk = Set_Cetus02OpticalPortLockoutClass(Dlmsoper, treenode, ref mesg);
                if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, mesg, setOk);
                bflag &= setOk;
            }
            else if (nodeClass.baseClass is ScriptTableClass)
            {
                if (bstop) return bflag;
                mesg = string.Empty;
                // Set_ScriptTableClass receives the script table node as a whole.
                setOk = Set_ScriptTableClass(Dlmsoper, treenode, ref mesg);
                if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, mesg, setOk);
                bflag &= setOk;
            }
            else if (nodeClass.baseClass is LionSmsStepTariffClass)
            {
                if (bstop) return bflag;
                mesg = string.Empty;
                // Set_LionSmsStepTariffClass receives the step tariff node as a whole. Its single
                // result decides this branch's contribution to bflag.
                setOk = Set_LionSmsStepTariffClass(Dlmsoper, treenode, ref mesg);
                if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, mesg, setOk);
                bflag &= setOk;
            }
            else if (nodeClass.baseClass is StatusWordsClassEx)
            {
                if (bstop) return bflag;
                mesg = string.Empty;
                // Set_StatusWordsClassEx is passed the node itself, and its message is shown
                // unprefixed.
                setOk = Set_StatusWordsClassEx(Dlmsoper, treenode, ref mesg);
                if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, mesg, setOk);
                bflag &= setOk;
            }
            else if (nodeClass.baseClass is EventLogFilterDetailClass)
            {
                if (bstop) return bflag;
                mesg = string.Empty;
                // The event log filter node is written in one call to
                // Set_EventLogFilterDetailClass.
                setOk = Set_EventLogFilterDetailClass(Dlmsoper, treenode, ref mesg);
                if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, mesg, setOk);
                bflag &= setOk;
            }
            else if (nodeClass.baseClass is DataListClass)
            {
                // DataListClass is the last test. A baseClass not matched by this point skips
                // every setter and leaves bflag true.
                if (bstop) return bflag;
                mesg = string.Empty;
                setOk = Set_DataListClass(Dlmsoper, treenode, ref mesg);
                if (!string.IsNullOrEmpty(mesg)) ShowSetInformation(txtMemo, mesg, setOk);
                bflag &= setOk;
            }

            // True when every attempted setter succeeded or nothing was attempted. False once any
            // call reported failure, even though the remaining children were still sent.
            return bflag;
        }
    }
}

/*
 * Builds the batch read and set tree for meter parameters, and runs reads and writes of clock
 * attributes through it. GetFunctionTreeNode turns a NodeClass into a WinForms TreeNode, picking
 * the child layout from the runtime type of its baseClass. CheckNodeIsShow walks the NodeClass
 * hierarchy to decide whether a node belongs in a tree of a given type. For clock objects,
 * CreateTreeNode_TimeClock adds one child per permitted attribute, labelled with a bare name.
 * RefreshTreeNode_TimeClock, Set_TimeClock and InitRefreshTreeNode_TimeClock each find the
 * attribute by searching for that label in the node text, so the labels act as shared keys. Read
 * values can be shown on the node, appended to the file in path_ResultExport through
 * SaveExportResult, or both.
 */
using BLL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using System.Windows.Forms;
using SmartSet.Forms.Read;
using SmartSet.Forms.Cetus;
using System.Resources;
using SmartSet.Forms.Opal;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        public BatchSettingParamExportClass()
        {
        }
        public int ProfileTotalEntry = 100;
        /// <summary>
        /// Target file for exported read results. An empty value turns export off. A ".csv" ending,
        /// matched without regard to case, selects quoted comma-separated lines; any other ending
        /// gets the indented text layout.
        /// </summary>
        public string path_ResultExport = string.Empty;
        /// <summary>
        /// Appends one line to the export file, built from the given values. Each call opens the
        /// file, writes and closes it again, so lines from separate calls accumulate in call order.
        /// </summary>
        public void SaveExportResult(params string[] lstStr)
        {
            // Every exception, from creating the folder through writing, is caught and dropped, so
            // the caller gets no signal when an export line is not written.
            try
            {
                // With no target path the call does nothing, so readers can call this on every
                // read without checking whether export is on.
                if (string.IsNullOrEmpty(path_ResultExport))
                {
                    return;
                }
                // Takes the folder part of the path.
                string FileFolder = Path.GetDirectoryName(path_ResultExport);
                // The folder is created on demand, so a path into a folder that does not exist yet
                // still works on the first write.
                if (!Directory.Exists(FileFolder))
                {
                    Directory.CreateDirectory(FileFolder);
                }


                string temp = string.Empty;
                // Only an explicit null array gets here and writes a line holding a single space.
                // A call with no arguments passes an empty array instead, which goes through the
                // format branches and writes an empty line.
                if (lstStr == null)
                {
                    temp = " ";
                }
                else if(path_ResultExport.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))//如果是csv格式
                {
                    // Each value is wrapped in double quotes and followed by a comma; values
                    // containing quotes or commas are written as they are.
                    foreach (string str in lstStr)
                    {
                        temp += "\"" + str + "\",";
                    }
                    // Strips the trailing comma left by the loop. Leading commas cannot occur
                    // because the text starts with a quote. Example: {"TimeZone :", "60"} becomes
                    // "TimeZone :","60".
                    temp = temp.Trim(',');
                }
                else //如果是txt格式（默认）
                {
                    foreach (string str in lstStr)
                    {
                        // A value starting with "==>" is appended with no indent, which lets a
                        // caller write a heading-style line flush left.
                        if (str.StartsWith("==>"))
                        {
                            temp += str;
                        }
                        else
                        {
                            // Every other value gets four spaces in front, so {"TimeZone :", "60"}
                            // becomes "    TimeZone :    60" on one line.
                            temp += "    " + str;
                        }
                    }
                }
                // Opens in append mode, so earlier lines are kept. With Encoding.UTF8, .NET writes
                // the byte-order mark only when the file is empty, so it appears once at the start
                // of a new file.
                StreamWriter sw = new StreamWriter(path_ResultExport, true, Encoding.UTF8);
                sw.WriteLine(temp);
                sw.Flush();
                sw.Close();
            }
            catch (Exception)
            {
            }
        }
        /// <param name="cnodeclass">运算节点</param>
        public bool CheckNodeIsShow(NodeClass cnodeclass, Enum_TreeNodeType treeNodeType)
        {
            // Decides whether a node should appear in the tree of the given type. For a function
            // node the answer comes from its show type and classId. For any other node it is true
            // as soon as one qualifying descendant is shown, found by recursion with an early
            // exit.
            bool isShow = false;
            // Function nodes are leaves for this test; the return at the end of this branch means
            // their nodeList is never looked at.
            if (cnodeclass.nodeType == NodeType.nt_Function)
            {
                // Read-only functions appear in every tree except ReadToSet, so a read-to-set tree
                // never offers something that can only be read.
                if (cnodeclass.showType == EN_ShowType.ST_Read)
                {
                    isShow |= (treeNodeType != Enum_TreeNodeType.TreeNodeType_ReadToSet);
                }
                else
                {
                    // A function with no baseClass has nothing to read or set and is hidden in
                    // every tree type.
                    if (cnodeclass.baseClass == null)
                    {
                        isShow |= false;
                        return isShow;
                    }
                    // Spaces are removed and the text upper-cased before matching, so a classId of
                    // "Mbus Port Form" matches "MBUSPORTFORM".
                    switch (cnodeclass.classId.Replace(" ", "").ToUpper())
                    {
                        // These forms behave like read-only functions: they are shown unless the
                        // tree is ReadToSet.
                        case "SAPASSIGNMENTFORM":
                        case "REGISTERACTIVATIONFORM":
                        case "EXTENDEDREGISTERLISTFORM":
                        case "MBUSPORTFORM":
                        case "READCOMMONLISTFORM":
                        case "READCOMMONLISTWITHUNITFORM":
                        case "READCOMMONLISTWITHUNITEXFORM":
                        case "RECLOSINGCONFIGFORM":
                        case "ASSOCIATIONLNFORM":
                        case "METERSTATUSWORDFORM":                        
                        case "DEMANDREGISTERLISTZIRCONFORM":
                        case "EXTENDEDREGISTERSIMPLELISTFORM":
                        case "ACTIVEHOLIDAY":
                            isShow |= (treeNodeType != Enum_TreeNodeType.TreeNodeType_ReadToSet);
                            break;

                        // These forms, and the script-table action form below, are hidden in every
                        // tree type. The OR with false leaves isShow false, so the function
                        // returns false for them.
                        case "IMAGETRANSFERFORM":
                        case "IMAGETRANSFEREXFORM":
                        case "IMAGETRANSFERWITHMETHODFORM":
                        case "SIMPLEIMAGETRANSFERFORM":
                        case "STEPIMAGETRANSFERFORM":

                        case "IMAGETRANSFERDETAILFORM":
                        case "IMAGETRANSFERIDENTPATHACTFORM":
                        case "IMAGETRANSFERFORMNOTSETIMAGETRANSFERENABLED":
                        case "IMAGETRANSFERREPEATFORM":
                        case "IMAGETRANSFERUNCHECKIDFORM":
                        case "IMAGETRANSFERUNCHECKIDFORMNOTSETIMAGETRANSFERENABLED":
                        case "SIMPLEIMAGETRANSFERUNCHECKIDFORM":
                        case "MULTIREADFORM":
                        case "ACTIONFRAMECOUNTER":
                        case "CHANGEHLSKEYFORM15":
                        case "GETWITHLIST":
                        case "DIRECTPDUFORM":
                        case "DIRECTPDUMULTIFORM":
                        case "CYCLICREFRESHINGFORM":
                            isShow |= false;
                            break;

                        case "SCRIPTTABLELISTACTIONFORM":
                            isShow |= false;
                            break;
                        // Any classId not listed is shown in every tree type, so a new form
                        // appears by default unless it is added to one of the lists above.
                        default:
                            isShow = true;
                            break;
                    }
                }
                return isShow;
            }
            // A non-function node with a null or empty child list falls through to the final
            // return and counts as hidden.
            if (cnodeclass.nodeList != null && cnodeclass.nodeList.Count > 0)
            {
                foreach (NodeClass cchildNode in cnodeclass.nodeList)
                {
                    // A sub-folder is checked only if its first child is a node or a function.
                    // When it is, the recursive call then examines all of that sub-folder's
                    // children, not just the first. Children of any other node type are ignored.
                    if (cchildNode.nodeType == NodeType.nt_Node)
                    {
                        if (cchildNode.nodeList != null && cchildNode.nodeList.Count > 0)
                        {
                            NodeClass cstepTwoChildNode = cchildNode.nodeList[0];
                            if (cstepTwoChildNode.nodeType == NodeType.nt_Node || cstepTwoChildNode.nodeType == NodeType.nt_Function)
                            {
                                isShow |= this.CheckNodeIsShow(cchildNode, treeNodeType);
                            }
                        }
                    }
                    else if (cchildNode.nodeType == NodeType.nt_Function)
                    {
                        // Same read-only rule as for a function node itself, applied here without
                        // recursing.
                        if (cchildNode.showType == EN_ShowType.ST_Read)
                        {
                            isShow |= treeNodeType != Enum_TreeNodeType.TreeNodeType_ReadToSet;
                        }
                        else
                        {
                            // A settable function child is sent back through the function branch,
                            // which decides by its classId.
                            isShow |= this.CheckNodeIsShow(cchildNode, treeNodeType);
                        }
                    }
                    // Stops at the first shown child, because one visible descendant is enough to
                    // show the parent.
                    if (isShow)
                    {
                        break;
                    }
                }
            }
            return isShow;
        }
        /// <summary>
        /// Creates the display node for one function and fills its children according to the
        /// concrete baseClass type; types without a matching branch get a title and no children.
        /// treeNodeType is passed on only to the load profile, calendar and disconnect builders.
        /// </summary>
        public TreeNode GetFunctionTreeNode(NodeClass nodeclass, Enum_TreeNodeType treeNodeType = Enum_TreeNodeType.TreeNodeType_ReadToSet)
        {
            TreeNode treenode = new TreeNode();
            // Function nodes are drawn in purple, and the Tag keeps the source NodeClass so later
            // handlers can get back to it from the tree.
            treenode.ForeColor = Color.Purple;
            treenode.Tag = nodeclass;

            // The type tests run top to bottom and the first match wins. A class derived from a
            // type listed earlier therefore takes the earlier branch, so the order matters when a
            // new branch is added.
            if (nodeclass.baseClass is SmartSet.Forms.Opal.CommonListClass)
            {
                SmartSet.Forms.Opal.CommonListClass commonListClass = (SmartSet.Forms.Opal.CommonListClass)nodeclass.baseClass;

                List<SmartSet.Forms.Read.DataItem> lstdataitem = new List<SmartSet.Forms.Read.DataItem>();
                // The list is taken by reference from the CommonListClass, so each child Tag is
                // the live DataItem object from that list.
                lstdataitem = commonListClass.dataItemList;
                int count = 0;
                foreach (SmartSet.Forms.Read.DataItem dataitem in lstdataitem)
                {
                    // In an only-read batch, items whose showType is anything other than ST_All
                    // are left out of the tree.
                    if (Global.BatchOperateType == Enum_TreeNodeType.TreeNodeType_onlyRead && dataitem.showType != EN_ShowType.ST_All)
                    {
                        continue;
                    }
                    string text = GetTreeNodeText_DataItem(dataitem, false);
                    TreeNode childTreeNode = new TreeNode();
                    childTreeNode.Text = text;
                    childTreeNode.Tag = dataitem;
                    treenode.Nodes.Add(childTreeNode);
                    count++;
                }
                // The count in the title is the number of children actually added, not the size of
                // the source list. Example: 5 items of which 2 are ST_All, in an only-read batch,
                // gives two children and "title - Count=2".
                treenode.Text = nodeclass.tItle + " - Count=" + count.ToString();
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.Rose.RoseThresholdListClass)
            {
                SmartSet.Forms.Configure.Rose.RoseThresholdListClass RoseThresholdListClass = (SmartSet.Forms.Configure.Rose.RoseThresholdListClass)nodeclass.baseClass;
                List<SmartSet.Forms.Configure.Rose.RoseThresholdClass> lstitem = new List<SmartSet.Forms.Configure.Rose.RoseThresholdClass>();
                lstitem = RoseThresholdListClass.itemList;
                // Here the count is the full item list size, because every threshold item gets a
                // child and no filter applies.
                treenode.Text = nodeclass.tItle + " - Count=" + lstitem.Count.ToString();
                foreach (SmartSet.Forms.Configure.Rose.RoseThresholdClass item in lstitem)
                {
                    string text = GetTreeNodeText_DataItem(item, false);
                    TreeNode childTreeNode = new TreeNode();
                    childTreeNode.Text = text;
                    childTreeNode.Tag = item;
                    treenode.Nodes.Add(childTreeNode);
                }
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.DemandRegisterListClass)
            {
                SmartSet.Forms.ClassTemplate.DemandRegisterListClass demandRegisterList = (SmartSet.Forms.ClassTemplate.DemandRegisterListClass)nodeclass.baseClass;
                List<SmartSet.Forms.ClassTemplate.DemandRegisterClass> lstDemandRegisterClass = new List<SmartSet.Forms.ClassTemplate.DemandRegisterClass>();
                if (demandRegisterList != null)
                {
                    lstDemandRegisterClass = demandRegisterList.demandRegisterList;
                }
                // The count is taken from the whole list, and each register is expanded into the
                // parent node by CreateTreeNode_DemandRegisterClass.
                treenode.Text = nodeclass.tItle + " - Count=" + lstDemandRegisterClass.Count.ToString();
                foreach (SmartSet.Forms.ClassTemplate.DemandRegisterClass item in lstDemandRegisterClass)
                {
                    CreateTreeNode_DemandRegisterClass(treenode, item);
                }
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.ExtendedRegisterListClass)
            {
                SmartSet.Forms.ClassTemplate.ExtendedRegisterListClass extendedregisterlist = (SmartSet.Forms.ClassTemplate.ExtendedRegisterListClass)nodeclass.baseClass;
                List<SmartSet.Forms.ClassTemplate.ExtendedRegisterClass> lstExtendedRegisterClass = new List<SmartSet.Forms.ClassTemplate.ExtendedRegisterClass>();
                if (lstExtendedRegisterClass != null)
                {
                    lstExtendedRegisterClass = extendedregisterlist.extendedRegisterList;
                }
                // Same pattern as the demand registers: the title shows the list size, then each
                // extended register is expanded by its own builder.
                treenode.Text = nodeclass.tItle + " - Count=" + lstExtendedRegisterClass.Count.ToString();
                foreach (SmartSet.Forms.ClassTemplate.ExtendedRegisterClass item in lstExtendedRegisterClass)
                {
                    CreateTreeNode_ExtendedRegisterClass(treenode, item);
                }
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.TimeClock)
            {
                CreateTreeNode_TimeClock(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.LoadProfileExtend)
            {
                // The tree type is passed on here so the load profile builder can shape its
                // children for read or set use.
                CreateTreeNode_LoadProfileExtend(treenode, nodeclass, treeNodeType);
            }
            else if (nodeclass.baseClass is ActiveCalendar)
            {
                CreateTreeNode_ActiveCalendar(treenode, nodeclass, treeNodeType);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.SingleActionSchedule)
            {
                CreateTreeNode_SingleActionSchedule(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.DisconnectClass)
            {
                CreateTreeNode_DisconnectClass(treenode, nodeclass, treeNodeType);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.LimiterClass)
            {
                CreateTreeNode_LimiterClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.RegisterMonitorClass)
            {
                CreateTreeNode_RegisterMonitorClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.IecHdlcSetupClass)
            {
                CreateTreeNode_IecHdlcSetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.IECLocalPortSetupClass)
            {
                CreateTreeNode_IECLocalPortSetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.FID2.UnbalanceLoadDetectionClass)
            {
                CreateTreeNode_UnbalanceLoadDetectionClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.FID2.LocalAuthProtClass)
            {
                CreateTreeNode_LocalAuthProtClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.FID2.GprsKeepAliveTimeClass)
            {
                CreateTreeNode_GprsKeepAliveTimeClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.GPRSModernSetupClass)
            {
                CreateTreeNode_GPRSModernSetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Cetus.Cetus02MessageHandlerClass)
            {
                CreateTreeNode_Cetus02MessageHandlerClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.Amber.CDMADiagnosticClass)
            {
                CreateTreeNode_CDMADiagnosticClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.PPPSetupClass)
            {
                CreateTreeNode_PPPSetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.MacAddressSetupClass)
            {
                CreateTreeNode_MacAddressSetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.IPv4SetupClass)
            {
                CreateTreeNode_IPv4SetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.IPv6SetupClass)
            {
                CreateTreeNode_IPv6SetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.TcpUdpSetupClass)
            {
                CreateTreeNode_TcpUdpSetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.AccountClass)
            {
                CreateTreeNode_AccountClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.CreditClass)
            {
                CreateTreeNode_CreditClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is NormaStatusWordClass)
            {
                CreateTreeNode_NormaStatusWordClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is Cetus02PHYRandomizationClass)
            {
                CreateTreeNode_Cetus02PHYRandomizationClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is Cetus02PeriodicPingConfigurationClass)
            {
                CreateTreeNode_Cetus02PeriodicPingConfigurationClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is Cetus02NetworkInformationClass)
            {
                CreateTreeNode_Cetus02NetworkInformationClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is Cetus02FOTAimageFTPSServerAddressClass)
            {
                CreateTreeNode_Cetus02FOTAimageFTPSServerAddressClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is Cetus02FOTAimageFTPSServerAccessCredentialClass)
            {
                CreateTreeNode_Cetus02FOTAimageFTPSServerAccessCredentialClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is Cetus02FirmwareUpgradeImageFileNameClass)
            {
                CreateTreeNode_Cetus02FirmwareUpgradeImageFileNameClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.CetusStatusClass)
            {
                CreateTreeNode_CetusStatusClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.SAPAssignmentClass)
            {
                CreateTreeNode_SAPAssignmentClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.AssociationLNClass)
            {
                // This builder always gets ReadToSet, whatever tree type was passed to
                // GetFunctionTreeNode.
                CreateTreeNode_AssociationLNClass(treenode, nodeclass, Enum_TreeNodeType.TreeNodeType_ReadToSet);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.Beryl06FriendlyPeriodClass)
            {
                CreateTreeNode_Beryl06FriendlyPeriodClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.Beryl06.Beryl06FriendlyWeekClass)
            {
                CreateTreeNode_Beryl06FriendlyWeekClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.Beryl06.Beryl06FriendlySpecialDayClass)
            {
                CreateTreeNode_Beryl06FriendlySpecialDayClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.RoseLimiterPeriodClass)
            {
                CreateTreeNode_RoseLimiterPeriodClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is Cetus02ConfigurationEventIdClass)
            {
                CreateTreeNode_Cetus02ConfigurationEventIdClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Read.DataItem)
            {
                CreateTreeNode_DataItem(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.DataListClass)
            {
                CreateTreeNode_DataListClass(treenode, nodeclass);
            }
            else if(nodeclass.baseClass is SmartSet.Forms.Configure.AutoAnswerClass)
            {
                CreateTreeNode_AutoAnswerClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.AutoConnectClass)
            {
                CreateTreeNode_AutoConnectClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.PushSetupClass)
            {
                CreateTreeNode_PushSetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.SecuritySetupClass)
            {
                CreateTreeNode_SecuritySetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.ModemConfiguratioClass)
            {
                CreateTreeNode_ModemConfiguratioClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Configure.MBusClientSetupClass)
            {
                CreateTreeNode_MBusClientSetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.ClassTemplate.RegisterActivationClass)
            {
                CreateTreeNode_RegisterActivationClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Opal.PrimePlcCl432SetupClass)
            {
                CreateTreeNode_PrimePlcCl432SetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Opal.PrimePlcPhysicalLayerCountersClass)
            {
                CreateTreeNode_PrimePlcPhysicalLayerCountersClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Opal.PrimePlcMacSetupClass)
            {
                CreateTreeNode_PrimePlcMacSetupClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Opal.PrimePlcMacFunctionalParametersClass)
            {
                CreateTreeNode_PrimePlcMacFunctionalParametersClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Opal.PrimePlcMacCountersClass)
            {
                CreateTreeNode_PrimePlcMacCountersClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Opal.PrimePlcMacNetworkAdministrationDataClass)
            {
                CreateTreeNode_PrimePlcMacNetworkAdministrationDataClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Opal.PrimePlcApplicationIdentificationClass)
            {
                CreateTreeNode_PrimePlcApplicationIdentificationClass(treenode, nodeclass);
            }
            else if (nodeclass.baseClass is SmartSet.Forms.Read.GSMDiagnosticV1Class)
            {
                CreateTreeNode_GSMDiagnosticV1Class(treenode, nodeclass);
            }
            else
            {
                // Fallback for a baseClass type not listed above: the node gets only its text and
                // no children.
                treenode.Text = GetTreeNodeText(nodeclass);
            }
            return treenode;
        }
        /// <summary>
        /// Adds one child per clock attribute that the rights list allows, checking attribute
        /// numbers 1, 2, 3, 5, 6, 7 and 8 in that order; attribute 4 never gets a child. The child
        /// texts are the bare labels that the refresh, set and reset methods below search for.
        /// </summary>
        public void CreateTreeNode_TimeClock(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);
            BaseClass baseClasstemp = nodeclass.baseClass;
            TreeNode childtemp = new TreeNode();
            // Global.CheckRight decides for each attribute number whether it may be accessed; a
            // child is added only when it returns true.
            if (Global.CheckRight(baseClasstemp.lstRight, 1))
            {
                childtemp = new System.Windows.Forms.TreeNode();
                childtemp.Text = "LogicalName";
                // Every child shares the same TimeClock object as its Tag, so a value read through
                // one child is visible to the others and to Set_TimeClock.
                childtemp.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childtemp);
            }
            if (Global.CheckRight(baseClasstemp.lstRight, 2))
            {
                childtemp = new System.Windows.Forms.TreeNode();
                childtemp.Text = "DateTime";
                childtemp.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childtemp);
            }
            if (Global.CheckRight(baseClasstemp.lstRight, 3))
            {
                childtemp = new System.Windows.Forms.TreeNode();
                childtemp.Text = "TimeZone";
                childtemp.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childtemp);
            }
            if (Global.CheckRight(baseClasstemp.lstRight, 5))
            {
                childtemp = new System.Windows.Forms.TreeNode();
                childtemp.Text = "DayLightBegin";
                childtemp.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childtemp);
            }
            if (Global.CheckRight(baseClasstemp.lstRight, 6))
            {
                childtemp = new System.Windows.Forms.TreeNode();
                childtemp.Text = "DayLightEnd";
                childtemp.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childtemp);
            }
            if (Global.CheckRight(baseClasstemp.lstRight, 7))
            {
                childtemp = new System.Windows.Forms.TreeNode();
                childtemp.Text = "Deviation";
                childtemp.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childtemp);
            }
            if (Global.CheckRight(baseClasstemp.lstRight, 8))
            {
                childtemp = new System.Windows.Forms.TreeNode();
                childtemp.Text = "DayLightEnable";
                childtemp.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childtemp);
            }
        }


        /// <summary>
        /// Reads one clock attribute from the meter, chosen by the label in the node text, then
        /// shows and/or exports it depending on readType. ReadType_onlyShow updates only the node,
        /// ReadType_onlyExport only appends to the export file, and any other value does both.
        /// Returns whether the read succeeded.
        /// </summary>
        public bool RefreshTreeNode_TimeClock(DLMSOperator dlmsOper, TreeNode treenode, SmartSet.Forms.Configure.TimeClock timeclock, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool isSuccess = false;
            // In export-only mode the node Tag and Text are left as they were, so the tree keeps
            // what it showed before.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                treenode.Tag = timeclock;
            }
            // Uses Contains rather than equality, so a node whose text already holds "DateTime :
            // value" from an earlier read still matches this branch on the next pass.
            if (treenode.Text.Contains("DateTime"))
            {
                // When the read fails, nothing is shown or exported and the node keeps its old
                // text.
                isSuccess = timeclock.FillDateTime(dlmsOper);
                if (isSuccess)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "DateTime : " + Global.CustomDateTimeToDateTimeFormatString(timeclock.meterdatetime);
                    }
                    // Export writes the label and the value as two fields, so a txt target gets "
                    // DateTime :    value" and a csv target gets "DateTime :","value".
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        this.SaveExportResult(new string[] { "DateTime :", Global.CustomDateTimeToDateTimeFormatString(timeclock.meterdatetime) });
                    }
                }
            }
            else if (treenode.Text.Contains("LogicalName"))
            {
                isSuccess = timeclock.FillLogicalName(dlmsOper);
                if (isSuccess)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "LogicalName : " + timeclock.LogicalName.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        this.SaveExportResult(new string[] { "LogicalName :", timeclock.LogicalName.ToString() });
                    }
                }
            }
            else if (treenode.Text.Contains("TimeZone"))
            {
                isSuccess = timeclock.FillTimeZone(dlmsOper);
                if (isSuccess)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "TimeZone : " + timeclock.timezone.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        this.SaveExportResult(new string[] { "TimeZone :", timeclock.timezone.ToString() });
                    }
                }
            }
            else if (treenode.Text.Contains("DayLightBegin"))
            {
                isSuccess = timeclock.FillDayLightBegin(dlmsOper);
                if (isSuccess)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "DayLightBegin : " + Global.CustomDateTimeToDateTimeFormatString(timeclock.daylightbegin);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        this.SaveExportResult(new string[] { "DayLightBegin :", Global.CustomDateTimeToDateTimeFormatString(timeclock.daylightbegin) });
                    }
                }
            }
            else if (treenode.Text.Contains("DayLightEnd"))
            {
                isSuccess = timeclock.FillDayLightEnd(dlmsOper);
                if (isSuccess)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "DayLightEnd : " + Global.CustomDateTimeToDateTimeFormatString(timeclock.daylightend);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        this.SaveExportResult(new string[] { "DayLightEnd :", Global.CustomDateTimeToDateTimeFormatString(timeclock.daylightend) });
                    }
                }
            }
            else if (treenode.Text.Contains("Deviation"))
            {
                isSuccess = timeclock.FillDeviation(dlmsOper);
                if (isSuccess)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Deviation : " + timeclock.deviation.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        this.SaveExportResult(new string[] { "Deviation :", timeclock.deviation.ToString() });
                    }
                }
            }
            else if (treenode.Text.Contains("DayLightEnable"))
            {
                isSuccess = timeclock.FillDayLightEnable(dlmsOper);
                if (isSuccess)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        // The flag is written as the words "True" or "False", so shown and
                        // exported text match.
                        treenode.Text = "DayLightEnable : " + (timeclock.daylightenable ? "True" : "False");
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        this.SaveExportResult(new string[] { "DayLightEnable :", (timeclock.daylightenable ? "True" : "False") });
                    }
                }
            }
            // False when the read failed, and also when the text contains none of the known
            // labels, because then no branch runs.
            return isSuccess;
        }
        /// <summary>
        /// Writes one clock attribute from the child's TimeClock Tag to the meter, chosen by the
        /// label in the child text. Returns the result and sets msg to a readable status line.
        /// Unchecked children are skipped and count as success, so a caller looping over all
        /// children only sees failures for the attributes it actually tried to write.
        /// </summary>
        public bool Set_TimeClock(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool isSuccess = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                // A Tag that is not a TimeClock throws an InvalidCastException here, which the
                // catch turns into a "Set failed" message and a false result.
                SmartSet.Forms.Configure.TimeClock timeclock = (SmartSet.Forms.Configure.TimeClock)child.Tag;
                if (timeclock != null)
                {
                    // The logical name is never written, so a checked LogicalName child is skipped
                    // and counts as success.
                    if (child.Text.Contains("LogicalName"))
                    {
                        isSuccess = true;
                        msg = "Skip setting LogicName";
                    }
                    else if (child.Text.Contains("DateTime"))
                    {
                        // For the Cepheus project version, the status and deviation parts of the
                        // date-time write are forced to fixed values before the write.
                        if (Global.ProjectVersion == "Cepheus")
                        {
                            timeclock.Attr2_IsFixSetStatus = true;
                            timeclock.Attr2_IsFixSetDeviation = true;
                            timeclock.Attr2_FixSetDeviationVal = "8000";
                            timeclock.Attr2_FixSetStatusVal = "FF";
                        }
                        // Writes the meterdatetime already held by the object, meaning the value
                        // from the last read or edit, not the current PC time.
                        isSuccess = timeclock.SetDateTime(dlmsOper, timeclock.meterdatetime);
                        // The message has the form " Set DateTime OK" followed by a newline and
                        // "DateTime=value", so the caller can show the result and the value that
                        // was sent.
                        msg = " Set DateTime " + (isSuccess ? "OK" : "Failed") + "\n DateTime=" + Global.CustomDateTimeToDateTimeFormatString(timeclock.meterdatetime);
                    }
                    else if (child.Text.Contains("TimeZone"))
                    {
                        isSuccess = timeclock.SetTimeZone(dlmsOper);
                        msg = " Set TimeZone " + (isSuccess ? "OK" : "Failed") + "\n TimeZone=" + timeclock.timezone.ToString();
                    }
                    else if (child.Text.Contains("DayLightBegin"))
                    {
                        isSuccess = timeclock.SetDayLightBegin(dlmsOper);
                        msg = " Set DayLightBegin " + (isSuccess ? "OK" : "Failed") + "\n DayLightBegin=" + Global.CustomDateTimeToDateTimeFormatString(timeclock.daylightbegin);
                    }
                    else if (child.Text.Contains("DayLightEnd"))
                    {
                        isSuccess = timeclock.SetDayLightEnd(dlmsOper);
                        msg = " Set DayLightEnd " + (isSuccess ? "OK" : "Failed") + "\n DayLightEnd=" + Global.CustomDateTimeToDateTimeFormatString(timeclock.daylightend);
                    }
                    else if (child.Text.Contains("Deviation"))
                    {
                        isSuccess = timeclock.SetDeviation(dlmsOper);
                        msg = " Set Deviation " + (isSuccess ? "OK" : "Failed") + "\n Deviation=" + timeclock.deviation.ToString();
                    }
                    else if (child.Text.Contains("DayLightEnable"))
                    {
                        isSuccess = timeclock.SetDayLightEnable(dlmsOper);
                        msg = " Set DayLightEnable " + (isSuccess ? "OK" : "Failed") + "\n DayLightEnable=" + (timeclock.daylightenable ? "True" : "False");
                    }
                }
                else
                {
                    // Without a Tag, only the LogicalName child can still succeed, since it is
                    // skipped anyway; every other attribute fails with a message.
                    if (child.Text.Contains("LogicalName"))
                    {
                        isSuccess = true;
                        msg = "Skip setting LogicName";
                    }
                    else
                    {
                        isSuccess = false;
                        msg = "Error:Class is null";
                    }
                }
            }
            catch (Exception e)
            {
                // The exception text is passed back through msg, and the result is false.
                msg = " Set failed: " + e.Message;
                isSuccess = false;
            }
            return isSuccess;
        }
        /// <summary>
        /// Puts the clock child text back to its bare label, dropping any " : value" part added by
        /// a refresh. Text that contains no known label is left unchanged.
        /// </summary>
        public void InitRefreshTreeNode_TimeClock(TreeNode treenode)
        {
            if (treenode.Text.Contains("LogicalName"))
            {
                treenode.Text = "LogicalName";
            }
            if (treenode.Text.Contains("DateTime"))
            {
                treenode.Text = "DateTime";
            }
            else if (treenode.Text.Contains("TimeZone"))
            {
                treenode.Text = "TimeZone";
            }
            else if (treenode.Text.Contains("DayLightBegin"))
            {
                treenode.Text = "DayLightBegin";
            }
            else if (treenode.Text.Contains("DayLightEnd"))
            {
                treenode.Text = "DayLightEnd";
            }
            else if (treenode.Text.Contains("Deviation"))
            {
                treenode.Text = "Deviation";
            }
            else if (treenode.Text.Contains("DayLightEnable"))
            {
                treenode.Text = "DayLightEnable";
            }
        }
        
    }
}

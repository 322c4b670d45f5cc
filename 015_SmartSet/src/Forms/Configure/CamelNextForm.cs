/*
 * Runs a step-by-step configuration wizard built on the tabs of one embedded multi-tab form. On
 * load, the tree is filled only with nodes titled "Meter program configuration", and the first
 * root node is run at once. That lazily builds a BasicForm with one tab per function entry and
 * docks it in the right panel, whose TabControl the Next button then walks through. The designer
 * collapses the tree panel, so the user sees only the tabs and the Next button. On the last tab,
 * in the Camel project with IsFinishSet true, each tab's set action runs in fixed tab order,
 * stopping at the first one that raises Global.CamelNextFormNowWithError. A global flag marks the
 * wizard as open from Load until FormClosing.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using BLL;
using DAL;

namespace SmartSet.Forms.Configure
{
public partial class CamelNextForm : ContainForm
{
    /// <summary>
    /// Source of the node tree and the factory for each function form; FillTreeView leaves the tree
    /// empty when this is null.
    /// </summary>
    public OpalMeterClass meterClass;

    /// <summary>
    /// The BasicForm last shown by ExecuteMethod; Load reads its TabControl, so it must be set
    /// before FindTabControlInForm is called.
    /// </summary>
    private SmartSet.Common.Forms.BasicForm childform = null;

    /// <summary>
    /// Zero-based position of the currently selected wizard tab, advanced by bt_next_Click.
    /// </summary>
    private int index;
    private TabControl tabCtrl;

    /// <summary>
    /// Only when this is true does the Finish click write every page; otherwise Finish just closes
    /// the form.
    /// </summary>
    public  bool IsFinishSet = false;

    /// <summary>
    /// The base constructor receives both objects, and they are then stored again in this form's
    /// meterClass and the inherited dlmsOper.
    /// </summary>
    public CamelNextForm(OpalMeterClass meterclass, DLMSOperator dlmsoper)
        : base(meterclass, dlmsoper)
    {
        InitializeComponent();       
        this.meterClass = meterclass;
        this.dlmsOper = dlmsoper;    
    }

    /// <summary>
    /// The order matters: FillTreeView must run before SaveOriginalTreeNodes, which executes the
    /// first node and so sets childform, and childform must be set before its TabControl is looked
    /// up below.
    /// </summary>
    private void  CamelConfigForm_Load(object sender, EventArgs e)
    {
        // While the wizard is open its pages also report a failure in a message box.
        Global.CamelNextFormNow = true;
        FillTreeView();
        SaveOriginalTreeNodes();
        Global.InitFormLanguage(this);

        // The wizard always starts on the first tab.
        index = 0;
        tabCtrl = Global.FindTabControlInForm(this.childform);
        tabCtrl.SelectedIndex = index;
        // Tab 5 is expected to hold the tariff form; its selector is locked to entry 1. Any
        // exception, such as a cast failure or fewer than six tabs, is swallowed so that loading
        // still completes.
        try
        {
            SmartSet.Forms.Opal.OpalTariffWithCalNameTimeStatusForm f = ((SmartSet.Forms.Opal.OpalTariffWithCalNameTimeStatusForm)(tabCtrl.TabPages[5].Controls[0]));
            f.cb_seltariff.SelectedIndex = 1;
            f.cb_seltariff.Enabled = false;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Keeps a copy of the root nodes when tree search is enabled, then runs ExecuteMethod directly
    /// on the first root node so its form is shown without waiting for a selection.
    /// </summary>
    protected void SaveOriginalTreeNodes()
    {
        if (Global.bShowConfigTreeViewSearch)
        {
            OriginalTreeNodes = new List<TreeNode>();
            foreach (TreeNode node in this.treeView1.Nodes)
            {
                OriginalTreeNodes.Add(node);
            }
            
            ToolTip ttip = new ToolTip();
            ttip.AutoPopDelay = 5000;
            ttip.InitialDelay = 1000;
            ttip.ReshowDelay = 500;
            ttip.ShowAlways = true;
        }

        if (Global.bShowConfigTreeViewHelp)
        {
            ToolTip ttip = new ToolTip();
            ttip.AutoPopDelay = 5000;
            ttip.InitialDelay = 1000;
            ttip.ReshowDelay = 500;
            ttip.ShowAlways = true;
        }

        // An empty tree leaves childform null, and nothing is shown.
        if (this.treeView1.Nodes.Count > 0)
        {
            ExecuteMethod(new TreeViewEventArgs(this.treeView1.Nodes[0]));
        }
    }
    #region tree view
    /// <summary>
    /// Rebuilds the tree from scratch, so calling it twice never duplicates nodes.
    /// </summary>
    public void FillTreeView()
    {
        this.treeView1.Nodes.Clear();
        if (this.meterClass != null)
        {
            FillTreeViewNodesIII(this.treeView1.Nodes, this.meterClass.GetNodeClassList());
        }
    }

    /// <summary>
    /// Recursive builder that creates the child forms eagerly. The type of the first child decides
    /// how the whole child list is treated: nested nodes recurse, while function entries become one
    /// multi-tab BasicForm. That form is made only when none exists or the old one has been
    /// disposed.
    /// </summary>
    private  void FillTreeViewNodesII(TreeNodeCollection treenodecollection, List<NodeClass> nodeclasslist)
    {
        if (nodeclasslist != null && treenodecollection != null)
        {
            foreach (NodeClass nodeclass in nodeclasslist)
            {
                if (nodeclass.nodeType == NodeType.nt_Node)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = nodeclass.tItle;
                    tn.Tag = nodeclass;
                    treenodecollection.Add(tn);
                    if (nodeclass.nodeList != null && nodeclass.nodeList.Count > 0)
                    {
                        NodeClass nd = nodeclass.nodeList[0];
                        if (nd.nodeType == NodeType.nt_Node)
                        {
                            FillTreeViewNodesII(tn.Nodes, nodeclass.nodeList);
                        }
                        else if (nd.nodeType == NodeType.nt_Function)
                        {
                            if (nodeclass.basicForm == null || nodeclass.basicForm.IsDisposed)
                            {
                                SmartSet.Common.Forms.BasicForm MyChildForm = null;
                                MyChildForm = new SmartSet.Common.Forms.BasicForm();
                                CreateMultiTabForm(MyChildForm, nodeclass.nodeList);
                                nodeclass.basicForm = MyChildForm;
                            }
                        }
                        if (nodeclass.basicForm != null)
                        {
                            SetForm(nodeclass.basicForm);
                        }
                        Global.SetChildForm(nodeclass.basicForm);
                        
                    }
                }
            }
        }
    }
    /// <summary>
    /// Recursive builder that adds nodes only, deferring form creation to CreateNodeForm at
    /// selection time. The title check sits inside the loop, so it applies at every depth: a child
    /// node is added only if its title is also exactly that string.
    /// </summary>
    private void FillTreeViewNodesIII(TreeNodeCollection treenodecollection, List<NodeClass> nodeclasslist)
    {
        if (nodeclasslist != null && treenodecollection != null)
        {
            foreach (NodeClass nodeclass in nodeclasslist)
            {
                
                
                if (nodeclass.tItle != "Meter program configuration")
                    continue;
                if (nodeclass.nodeType == NodeType.nt_Node)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = nodeclass.tItle;
                    tn.Tag = nodeclass;
                    // A nodeSize of 0 means the default of 9 pt. For example, size 0 with bold
                    // gives Arial 9 Bold, and size 11 without bold gives Arial 11 Regular.
                    if (nodeclass.nodeSize != 0 || nodeclass.nodeBold)
                    {
                        FontStyle fontStyle = FontStyle.Regular;

                        if (nodeclass.nodeBold)
                        {
                            fontStyle = FontStyle.Bold;
                        }
                            
                        float fontsize = 9;
                        if (nodeclass.nodeSize == 0) fontsize = 9;
                        else fontsize = nodeclass.nodeSize;
                        tn.NodeFont = new Font("Arial", fontsize, fontStyle, GraphicsUnit.Point, ((byte)(0)));
                    }
                    // Only the first letter counts, case-insensitively: "red" gives Salmon and
                    // "blue" gives Blue, while any other letter keeps Black.
                    if (!string.IsNullOrEmpty(nodeclass.nodeColor))
                    {
                        System.Drawing.Color cr = System.Drawing.Color.Black;
                        switch (nodeclass.nodeColor.Substring(0, 1).ToUpper())
                        {
                            case "R":cr=System.Drawing.Color.Salmon;break;
                            case "G":cr=System.Drawing.Color.Green;break;
                            case "Y":cr=System.Drawing.Color.Gold;break;
                            case "B":cr=System.Drawing.Color.Blue;break;
                        }
                        tn.ForeColor = cr;
                    }
                    treenodecollection.Add(tn);
                    // Children that are function entries are not expanded into tree nodes; they
                    // become tabs when the node is first selected.
                    if (nodeclass.nodeList != null && nodeclass.nodeList.Count > 0)//We add it in function "CreateNodeForm"
                    {
                        NodeClass nd = nodeclass.nodeList[0];
                        if (nd.nodeType == NodeType.nt_Node)
                        {
                            FillTreeViewNodesIII(tn.Nodes, nodeclass.nodeList);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Adds one tab per function entry, titled with that entry's title and built by meterClass with
    /// this form's dlmsOper. Entries that are not functions, and forms that come back null, are
    /// skipped, which shifts the positions of the later tabs. bt_next_Click depends on those fixed
    /// positions.
    /// </summary>
    private void CreateMultiTabForm(SmartSet.Common.Forms.BasicForm parentForm, List<NodeClass> nodeClassList)
    {
        if (parentForm != null && nodeClassList != null && meterClass != null)
        {
            foreach (NodeClass nodeClass in nodeClassList)
            {
                if (nodeClass.nodeType == NodeType.nt_Function)
                {
                    SmartSet.Common.Forms.BasicForm childForm = meterClass.CreateFuncForm(nodeClass.baseClass, nodeClass.classId, this.dlmsOper);
                    if (childForm != null)
                    {
                        childForm.showType = nodeClass.showType;
                        Global.AddChildToParentForm(childForm, parentForm, nodeClass.tItle);
                    }
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Chooses MDI or tab placement from the parent node's layout, and any other layout falls back
    /// to tab placement. With no parent node it uses the node's own parentForm. It returns Global's
    /// result minus one, or -1 for a null node.
    /// </summary>
    private int AddChildToParentForm(NodeClass nodeclass)
    {
        if (nodeclass != null)
        {
            NodeClass pdenodeclass = nodeclass.parentNode;
            if (pdenodeclass != null)
            {
                switch (pdenodeclass.layOut)
                {
                    case LayOut.lo_TabPage:
                        return Global.AddChildToParentForm(nodeclass.basicForm, pdenodeclass.basicForm, nodeclass.tItle) - 1;

                    case LayOut.lo_MDI:
                        return Global.AddChildToParentFormMDI(nodeclass.basicForm, pdenodeclass.basicForm, nodeclass.tItle) - 1;

                    default:
                        return Global.AddChildToParentForm(nodeclass.basicForm, pdenodeclass.basicForm, nodeclass.tItle) - 1;
                }
            }
            else
            {
                return Global.AddChildToParentForm(nodeclass.basicForm, nodeclass.parentForm, nodeclass.tItle) - 1;
            }
        }
        return -1;
    }
    /// <summary>
    /// Same placement rule as the overload above, but with the form and title passed in explicitly
    /// instead of taken from a node.
    /// </summary>
    private int AddChildToParentForm(SmartSet.Common.Forms.BasicForm basicform, NodeClass parentnode, string title)
    {
        if (parentnode != null)
        {
            switch (parentnode.layOut)
            {
                case LayOut.lo_TabPage:
                    return Global.AddChildToParentForm(basicform, parentnode.basicForm, title) - 1;

                case LayOut.lo_MDI:
                    return Global.AddChildToParentFormMDI(basicform, parentnode.basicForm, title) - 1;

                default:
                    return Global.AddChildToParentForm(basicform, parentnode.basicForm, title) - 1;
            }
        }
        else
        {
            return Global.AddChildToParentForm(basicform, parentnode.basicForm, title) - 1;
        }
    }

    #region event 

    /// <summary>
    /// A selection in the tree runs the same path as the initial load.
    /// </summary>
    protected override void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
        ExecuteMethod(e);
    }
    //To deal with the selected nodes and finish the correlative task
    protected override void ExecuteMethod(TreeViewEventArgs e)
    {
        // Nodes without a Tag are ignored.
        if (e.Node.Tag != null)
        {
            NodeClass nodeclass = ((NodeClass)e.Node.Tag);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (nodeclass != null)
                {
                    if (nodeclass.basicForm == null || nodeclass.basicForm.IsDisposed)
                    {
                        CreateNodeForm(nodeclass);                       
                    }
                    if (nodeclass.basicForm != null)
                    {
                        SetForm(nodeclass.basicForm);
                        Global.SetChildForm(nodeclass.basicForm);
                        ShowForm(nodeclass.basicForm);
                        Global.InitFormLanguage(nodeclass.basicForm);
                        childform = nodeclass.basicForm;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusMessage("ExecuteMethod Exception:" + ex.ToString(), en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }


    /// <summary>
    /// Builds the form only when the first child is a function entry. A null nodeList throws here,
    /// and that exception is caught and reported rather than passed on.
    /// </summary>
    private void CreateNodeForm(NodeClass nodeclass)
    {
        try
        {
            if (nodeclass != null && nodeclass.nodeList.Count > 0 && nodeclass.nodeList[0].nodeType == NodeType.nt_Function)
            {
                SmartSet.Common.Forms.BasicForm MyChildForm = null;
                
                //Add each NodeList to nodeclass(FatherNode), and select "BasicForm"
                MyChildForm = new SmartSet.Common.Forms.BasicForm();
                CreateMultiTabForm(MyChildForm, nodeclass.nodeList);
                nodeclass.basicForm = MyChildForm;

                if (nodeclass.basicForm != null)
                {
                    SetForm(nodeclass.basicForm);
                }
                Global.SetChildForm(nodeclass.basicForm);
                
            }
        }
        catch (Exception ex)
        {
            ShowStatusMessage("CreateNodeForm Exception: " + ex.ToString(), en_state.en_error);
        }
    }

    /// <summary>
    /// Clears the flag set in Load, so the pages stop treating failures as wizard failures.
    /// </summary>
    private void OpalConfigForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        Global.CamelNextFormNow = false;
    }

    #endregion 

    /// <summary>
    /// Turns the BasicForm into a borderless child control filling the right panel, and routes its
    /// status, progress, firmware-update and close callbacks to this form's handlers. TopLevel must
    /// be false before Parent is set, because WinForms rejects a top-level form as a child control.
    /// </summary>
    protected override void SetForm(SmartSet.Common.Forms.BasicForm form)
    {
        try
        {
            if (form != null && !form.IsDisposed)
            {
                form.FormBorderStyle = FormBorderStyle.None;
                form.TopLevel = false;
                form.SetDelegateRecState(new SmartSet.Common.Forms.DelegateRecvState(this.RecvSubFormMessageState));
                form.SetDelegateProgress(new SmartSet.Common.Forms.DelegateProgress(this.RecvSubFormProgress));
                form.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(this.RecvUpdateProcess));
                form.SetDelegateClose(new SmartSet.Common.Forms.DelegateClose(this.RecvMessageClose));

                form.Parent = this.splitContainer1.Panel2;
                form.Dock = DockStyle.Fill;
            }
        }
        catch (Exception ex)
        {
            ShowStatusMessage("SetForm Exception:" + ex.ToString(), en_state.en_error);
        }
    }

    /// <summary>
    /// With 10 tabs: when index is 8, the button text becomes "Finish" and index moves to 9; the
    /// next click finds 9 &gt;= 9 and finishes.
    /// </summary>
    private void bt_next_Click(object sender, EventArgs e)
    {
        if (tabCtrl != null)
        {
            TabControl.TabPageCollection tb = tabCtrl.TabPages;
            if (index == tb.Count-2)
            {
                bt_next.Text = "Finish";
            }
            if (index >= tb.Count-1)
            {
                // Each page is applied in tab order from 0 to 9. Returning on an error leaves the
                // wizard open on the last tab, so the user can correct the page and click Finish
                // again. A tab holding a form of an unexpected type throws InvalidCastException,
                // which is not caught here.
                if (Global.ProjectVersion == "Camel"
                    && IsFinishSet)
                {
                    {
                        LayoutShowSourceAndUnitForm showSAU_form = (LayoutShowSourceAndUnitForm)(tb[0].Controls[0]);
                        // Resetting the error flag first stops a failure from an earlier Finish
                        // attempt from halting this run.
                        Global.CamelNextFormNowWithError = false;
                        foreach (SmartSet.SelfControl.uc_SourceAndUnit uc in showSAU_form.commonPanelList)
                        {
                            // Writes each source-and-unit panel in turn, stopping at the first one
                            // that reports an error.
                            uc.SetOBISValue();
                            if (Global.CamelNextFormNowWithError)
                                return;
                        }
                    }
                    {
                        SmartSet.Forms.Opal.OpalDisconnectControl_NoReadBeforeExcuteForm form = ((SmartSet.Forms.Opal.OpalDisconnectControl_NoReadBeforeExcuteForm)(tb[1].Controls[0]));
                        // An invalid control mode aborts the whole Finish step before anything on
                        // the later pages is written.
                        if (form.CheckControlModeValid())
                        {
                            form.SetControlMode(false);
                            if (Global.CamelNextFormNowWithError)
                                return;
                        }
                        else
                        {
                            return;
                        }
                    }
                    {
                        SmartSet.Forms.Opal.OpalSingleActionForm form = ((SmartSet.Forms.Opal.OpalSingleActionForm)(tb[2].Controls[0]));
                        form.SetExecTime(false);
                        if (Global.CamelNextFormNowWithError)
                            return;
                    }
                    {
                        SmartSet.Forms.Camel.CamelStatusWordForm cameltab = ((SmartSet.Forms.Camel.CamelStatusWordForm)(tb[3].Controls[0]));
                        // Calls the page's own Set button handler as if it were clicked, with null
                        // event data.
                        cameltab.btn_Set_Click(cameltab.btn_Set, null);
                        if (Global.CamelNextFormNowWithError)
                            return;
                    }
                    {
                        LayoutShowSourceAndUnitForm showSAU_form = (LayoutShowSourceAndUnitForm)(tb[4].Controls[0]);
                        // The flag is cleared again before the second source-and-unit page.
                        Global.CamelNextFormNowWithError = false;
                        foreach (SmartSet.SelfControl.uc_SourceAndUnit uc in showSAU_form.commonPanelList)
                        {
                            uc.SetOBISValue();
                            if (Global.CamelNextFormNowWithError)
                                return;
                        }
                    }
                    {
                        SmartSet.Forms.Opal.OpalTariffWithCalNameTimeStatusForm f = ((SmartSet.Forms.Opal.OpalTariffWithCalNameTimeStatusForm)(tb[5].Controls[0]));
                        f.btn_Set_Click(f.btn_Set, null);
                        if (Global.CamelNextFormNowWithError)
                            return;
                    }

                    {
                        SmartSet.Forms.Camel.CamelHolidayForm f = ((SmartSet.Forms.Camel.CamelHolidayForm)(tb[6].Controls[0]));
                        f.btn_setholiday_Click(f.btn_setholiday, null);
                        if (Global.CamelNextFormNowWithError)
                            return;
                    }

                    {
                        SmartSet.Forms.Camel.CamelDisplayListForm3 f = ((SmartSet.Forms.Camel.CamelDisplayListForm3)(tb[7].Controls[0]));
                        f.btn_Set_Click(f.btn_Set, null);
                        if (Global.CamelNextFormNowWithError)
                            return;
                    }

                    {
                        SmartSet.Forms.Camel.CamelDisplayListForm3 f = ((SmartSet.Forms.Camel.CamelDisplayListForm3)(tb[8].Controls[0]));
                        f.btn_Set_Click(((SmartSet.Forms.Camel.CamelDisplayListForm3)(tb[7].Controls[0])).btn_Set, null);
                        if (Global.CamelNextFormNowWithError)
                            return;
                    }
                    {
                        SmartSet.Forms.Configure.LayOutForm f = ((SmartSet.Forms.Configure.LayOutForm)(tb[9].Controls[0]));
                        // This page's handler is called with both arguments null.
                        f.btn_Set_Click(null, null);
                        if (Global.CamelNextFormNowWithError)
                            return;
                    }
                }
                // Reached when the Camel finish conditions are not met, or when every page has
                // been applied without error.
                this.Close();
            }
            else
            {
                // Focuses the current tab, moves index on by one, and then selects the new tab.
                tb[index++].Focus();

                tabCtrl.SelectedIndex = index;
            }
        }
    }   
}
}

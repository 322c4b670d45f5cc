/*
 * Builds a tree of menu nodes from the meter object's node list and, when a tree node is selected,
 * shows a borderless form for it docked in the right-hand panel. On load, FillTreeView recurses
 * through FillTreeViewNodesIII to mirror each nt_Node entry as a TreeNode whose Tag holds its
 * NodeClass. On selection, ExecuteMethod reads that tag, builds the node's form through
 * CreateNodeForm and CreateMultiTabForm if it is missing or disposed, and then wires and shows it
 * through SetForm. Each form is cached in NodeClass.basicForm and reused on later selections. The
 * constructor must store meterClass and ImportFunctionClass before Load runs, because Load reads
 * both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using System.Drawing;
using BLL;
using Utils;


namespace SmartSet.Forms.Configure
{
    public class OpalConfigForm : ContainForm
    {
        /// <summary>
        /// Held as the interface so tree building and form creation only need GetNodeClassList and
        /// CreateFuncForm; when null, FillTreeView leaves the tree empty and CreateMultiTabForm
        /// does nothing.
        /// </summary>
        public ICustomizeFunc meterClass = null; // 自定义的物体 OpalMeterClass
        /// <summary>
        /// With false, FillTreeViewNodesIII adds no child tree nodes for function entries, so a
        /// group of functions appears as one node whose form holds them all.
        /// </summary>
        protected bool IsShowFunctionNode = false; //是否显示Function节点
        /// <summary>
        /// Supplies the Version and Note text that OpalConfigForm_Load appends to the title.
        /// </summary>
        private ImportFunctionClass ImportFunctionClass = null;//节点和窗口的自定义功能

        /// <summary>
        /// Both arguments go to the base constructor and are also kept here; the
        /// importFunctionClass is copied off the concrete meter class because the field is typed
        /// only as ICustomizeFunc.
        /// </summary>
        public OpalConfigForm(OpalMeterClass meterclass, DLMSOperator dlmsoper)          
            : base(meterclass, dlmsoper)
        {
            InitializeComponent();
            this.meterClass = meterclass;
            this.dlmsOper = dlmsoper;
            this.ImportFunctionClass = meterclass.importFunctionClass;
        }

        private void OpalConfigForm_Load(object sender, EventArgs e)
        {
            // The tree is filled before SaveOriginalTreeNodes so that call runs on the finished
            // node set.
            FillTreeView();  // 填充treeview
            SaveOriginalTreeNodes();
            SmartSet.Global.InitFormLanguage(this);
            // Runs after InitFormLanguage, so the suffix lands on whatever title that call leaves.
            // Example: Version "1.2" and empty Note give " -1.2 -"; Trim('-') drops only the
            // trailing dash because the string starts with a space, then Trim() gives "-1.2", so
            // the title ends "...-1.2".
            this.Text = this.Text + (" -" + ImportFunctionClass.Version + " -" + ImportFunctionClass.Note).Trim(new char[] { '-' }).Trim();
        }

        /// <summary>
        /// 显示树型控件
        /// </summary>
        public void FillTreeView()
        {
            // Clearing first lets FillTreeView be called again to rebuild the tree without
            // duplicating nodes.
            treeView1.Nodes.Clear();
            if (meterClass != null)
            {
                FillTreeViewNodesIII(treeView1.Nodes, meterClass.GetNodeClassList());
            }
        }

        /// <summary>
        /// 填充树型菜单(老方式)
        /// </summary>
        /// <param name="treeNodeCollection"></param>
        /// <param name="nodeClassList"></param>
        private void FillTreeViewNodesII(TreeNodeCollection treeNodeCollection, List<NodeClass> nodeClassList)
        {
            // Unlike FillTreeViewNodesIII, this variant builds and wires each function group's
            // form during the fill instead of waiting for a selection.
            if (nodeClassList != null && treeNodeCollection != null)
            {
                foreach (NodeClass nodeclass in nodeClassList)
                {
                    if (nodeclass.nodeType == NodeType.nt_Node)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Text = nodeclass.tItle;
                        tn.Tag = nodeclass;
                        treeNodeCollection.Add(tn);
                        if (nodeclass.nodeList != null && nodeclass.nodeList.Count > 0)
                        {
                            // Only the first child's type is checked, and it decides how the whole
                            // child list is treated.
                            NodeClass n1 = nodeclass.nodeList[0];
                            if (n1.nodeType == NodeType.nt_Node)
                            {
                                FillTreeViewNodesII(tn.Nodes, nodeclass.nodeList);
                            }
                            else if (n1.nodeType == NodeType.nt_Function)
                            {
                                // An existing, undisposed form is kept, so refilling does not
                                // rebuild it.
                                if (nodeclass.basicForm == null || nodeclass.basicForm.IsDisposed)
                                {
                                    BasicForm MultitabAddForm = null;
                                    MultitabAddForm = new BasicForm();   //多参数界面
                                    CreateMultiTabForm(MultitabAddForm, nodeclass.nodeList);
                                    nodeclass.basicForm = MultitabAddForm;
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
        /// 填充树型菜单(新方式)
        /// </summary>
        /// <param name="treeNodeCollection"></param>
        /// <param name="nodeClassList"></param>
        private void FillTreeViewNodesIII(TreeNodeCollection treeNodeCollection, List<NodeClass> nodeClassList)
        {
            // Null arguments add nothing; entries that are not nt_Node are skipped at every level.
            if (nodeClassList != null && treeNodeCollection != null)
            {
                foreach (NodeClass nodeclass in nodeClassList)
                {
                    if (nodeclass.nodeType == NodeType.nt_Node)//判断节点的类型 Node
                    {
                        TreeNode tn = new TreeNode();
                        tn.Text = nodeclass.tItle;
                        tn.Tag = nodeclass;

                        // The font is replaced only when a size or bold flag is set, and a size of
                        // 0 falls back to 9. Example: nodeSize 0 with nodeBold gives Arial 9 bold,
                        // and nodeSize 12 without bold gives Arial 12 regular.
                        if (nodeclass.nodeSize != 0 || nodeclass.nodeBold == true)
                        {
                            FontStyle FontStyle = System.Drawing.FontStyle.Regular;
                            if (nodeclass.nodeBold == true)
                                FontStyle = System.Drawing.FontStyle.Bold;
                            float fontsize = 9;
                            if (nodeclass.nodeSize == 0)
                                fontsize = 9;
                            else fontsize = nodeclass.nodeSize;
                            tn.NodeFont = new Font("Arial", fontsize, FontStyle, GraphicsUnit.Point, 0x00);
                        }
                        if (!string.IsNullOrEmpty(nodeclass.nodeColor))
                        {
                            Color MyColor = Color.Black;
                            // Only the first letter counts, in any case: "red" or "Rose" give
                            // Salmon, while a letter with no case such as "W" leaves the default
                            // Black.
                            switch (nodeclass.nodeColor.Substring(0, 1).ToUpper())
                            {
                                case "R":
                                    MyColor = Color.Salmon;
                                    break;
                                case "G":
                                    MyColor = Color.Green;
                                    break;
                                case "Y":
                                    MyColor = Color.Gold;
                                    break;
                                case "B":
                                    MyColor = Color.Blue;
                                    break;
                            }
                            tn.ForeColor = MyColor;
                        }
                        // The node is added before its children are filled, so the recursive call
                        // works on nodes already attached to the tree.
                        treeNodeCollection.Add(tn);                                          //TreeNode(Node)添加类型

                        if (nodeclass.nodeList != null && nodeclass.nodeList.Count > 0)
                        {
                            // The first child's type decides the branch: nt_Node children recurse,
                            // and function children become leaves only when IsShowFunctionNode is
                            // set.
                            NodeClass n1 = nodeclass.nodeList[0];
                            if (n1.nodeType == NodeType.nt_Node)
                            {
                                FillTreeViewNodesIII(tn.Nodes, nodeclass.nodeList);
                            }
                            else if (n1.nodeType == NodeType.nt_Function && IsShowFunctionNode)
                            {
                                //功能节点组初始化子节点
                                foreach (NodeClass functionnode in nodeclass.nodeList)
                                {
                                    TreeNode tn1 = new TreeNode();
                                    tn1.Text = functionnode.tItle;                       
                                    // Function leaves carry their own NodeClass, so selecting one
                                    // goes through ExecuteMethod with that entry as the tag.
                                    tn1.Tag = functionnode;                              //TreeNode(Function)添加类型TreeNode        
                                    tn.Nodes.Add(tn1);
                                }
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// 新创建一个Form窗体，将Form窗体排序添加到父窗口中
        /// </summary>
        /// <param name="parentForm"></param>
        /// <param name="nodeClassList"></param>
        private void CreateMultiTabForm(BasicForm parentForm, List<NodeClass> nodeClassList)
        {
            // If the parent form, the list or meterClass is null, no child forms are created.
            if (parentForm != null && nodeClassList != null && meterClass != null)
            {
                foreach (NodeClass nodeclass in nodeClassList)
                {
                    if (nodeclass.nodeType == NodeType.nt_Function)
                    {
                        // The meter object builds the child form from the entry's class name and
                        // class id, and passes the same DLMS operator to it.
                        BasicForm childForm = meterClass.CreateFuncForm(nodeclass.baseClass/*类名*/, nodeclass.classId, dlmsOper);
                        if (childForm != null)
                        {
                            childForm.showType = nodeclass.showType;
                            Global.AddChildToParentForm(childForm, parentForm, nodeclass.tItle);
                        }
                        // The result is stored even when null, which clears any earlier form
                        // reference for that function entry.
                        nodeclass.basicForm = childForm;
                    }
                }
            }
        }

        /// <summary>
        /// Returns one less than the value from the Global helper, or -1 for a null node. An MDI
        /// parent layout uses the MDI helper, and any other layout uses the plain one. A node with
        /// no parent node is added to its own parentForm.
        /// </summary>
        private int AddChildToParentForm(NodeClass nodeclass)
        {
            if (nodeclass != null)
            {
                NodeClass parentNode = nodeclass.parentNode;
                if (parentNode != null)
                {
                    switch (parentNode.layOut)
                    {
                        case LayOut.lo_MDI:
                            return Global.AddChildToParentFormMDI(nodeclass.basicForm, parentNode.basicForm, nodeclass.tItle) - 1;
                    }
                    return Global.AddChildToParentForm(nodeclass.basicForm, parentNode.basicForm, nodeclass.tItle) - 1;
                }
                else
                {
                    return Global.AddChildToParentForm(nodeclass.basicForm, nodeclass.parentForm, nodeclass.tItle) - 1;
                }
            }
            return -1;
        }

        /// <summary>
        /// 增加子窗体到父窗体的Panel中
        /// </summary>
        /// <param name="basicform"></param>
        /// <param name="parentnode"></param>
        /// <returns></returns>
        private int AddChildToParentForm(BasicForm basicform, NodeClass parentnode, string title)
        {
            // As in the NodeClass overload, lo_MDI selects the MDI helper, and every other layout
            // uses the plain helper. Either result is reduced by one.
            if (parentnode != null)
            {
                switch (parentnode.layOut)
                {
                    case LayOut.lo_MDI:
                        return Global.AddChildToParentFormMDI(basicform, parentnode.basicForm, title) - 1;
                }
                return Global.AddChildToParentForm(basicform, parentnode.basicForm, title) - 1;
            }
            return Global.AddChildToParentForm(basicform, parentnode.basicForm, title) - 1;
        }

        /// <summary>
        /// 树型菜单的节点被选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selection handling is kept in ExecuteMethod, which this class overrides.
            ExecuteMethod(e);  //执行代码
        }

        /// <summary>
        /// 基类覆盖，优化通讯
        /// </summary>
        /// <param name="e"></param>
        protected override void ExecuteMethod(TreeViewEventArgs e)
        {
            // Tree nodes with no tag are ignored, and the cursor is left unchanged.
            if (e.Node.Tag != null)
            {
                // The cast relies on the fill methods putting only NodeClass objects into Tag.
                NodeClass nodeclass = (NodeClass)e.Node.Tag;                //类型转换  TreeNode 节点   nodeClass类型
                // The finally block puts the default cursor back even when creating or showing the
                // form throws.
                this.Cursor = Cursors.WaitCursor;

                try
                {
                    if (nodeclass != null)
                    {
                        // Forms are created lazily on first selection and created again if the
                        // cached one has been disposed, for example after it was closed.
                        if (nodeclass.basicForm == null || nodeclass.basicForm.IsDisposed)
                        {
                            CreateNodeForm(nodeclass);
                        }
                        if (nodeclass.basicForm != null)
                        {
                            // SetForm docks and wires the form before it is shown, and language
                            // text is applied last to the visible form.
                            SetForm(nodeclass.basicForm);
                            Global.SetChildForm(nodeclass.basicForm);//设为子窗体
                            ShowForm(nodeclass.basicForm);

                            Global.InitFormLanguage(nodeclass.basicForm);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are shown in the status bar instead of escaping the AfterSelect
                    // event.
                    ShowStatusMessage("ExecuteMethod Exception:" + ex.ToString(), en_state.en_error);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }

        }


        /// <summary>
        /// 创建节点中的内容
        /// </summary>
        /// <param name="nodeclass"></param>
        private void CreateNodeForm(NodeClass nodeclass)
        {
            try
            {
                // A null or empty nodeList creates no form, and selection
                // then shows nothing.
                if (nodeclass != null && nodeclass.nodeList != null && nodeclass.nodeList.Count > 0)
                {
                    // Only nodes whose first child is a function get a form; a node with nt_Node
                    // children has none and shows nothing.
                    NodeClass n1 = nodeclass.nodeList[0];
                    if (n1.nodeType == NodeType.nt_Function)
                    {
                        BasicForm MultitabAddForm = null;
                        // A new container form is always made here and replaces the cached
                        // reference in nodeclass.basicForm.
                        MultitabAddForm = new BasicForm();       //创建新窗口 
                        CreateMultiTabForm(MultitabAddForm, nodeclass.nodeList);
                        nodeclass.basicForm = MultitabAddForm;
                        if (nodeclass.basicForm != null)
                        {
                            SetForm(nodeclass.basicForm);       //SetForm特殊设置
                        }
                        Global.SetChildForm(nodeclass.basicForm);
                    }
                }
            }
            catch (Exception e)
            {
                ShowStatusMessage("CreateNodeForm Exception: " + e.ToString(), en_state.en_error);
            }
        }


        protected override void SetForm(BasicForm form)
        {
            try
            {
                if (form != null && !form.IsDisposed)
                {
                    // TopLevel must be false before Parent is set, because WinForms refuses to
                    // place a top-level form inside a control.
                    form.FormBorderStyle = FormBorderStyle.None;
                    form.TopLevel = false;
                    // Status, progress, firmware-update progress and close requests raised by the
                    // child form are routed to this form's handlers.
                    form.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
                    form.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));

                    form.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));  //为固件升级设置 

                    form.SetDelegateClose(new DelegateClose(RecvMessageClose));// set RecvMessageClose() delegate for form
                    // The child form fills the second panel of the split container, next to the
                    // tree.
                    form.Parent = this.splitContainer1.Panel2;
                    form.Dock = DockStyle.Fill;
                }
            }
            catch (Exception ex)
            {
                // Failures while wiring the form are reported as an error status instead of being
                // thrown.
                ShowStatusMessage("SetForm Exception:" + ex.ToString(), en_state.en_error);
            }
        }
        /// <summary>
        /// This handler is hooked to FormClosing in InitializeComponent but has an empty body, so
        /// closing needs no extra steps here.
        /// </summary>
        private void OpalConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer component container when present, then leaves the rest of the
        /// cleanup to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 的代码

        /// <summary>
        /// Designer container for non-visual components; Dispose checks it for null before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Adjusts the inherited treeView1, sets the window size, icon and ST_Set show type, and
        /// hooks the Load and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpalConfigForm));
            this.treeView1.BackColor = System.Drawing.SystemColors.Window;
            this.treeView1.LineColor = System.Drawing.Color.Black;
            this.treeView1.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.treeView1.Size = new System.Drawing.Size(321, 809);
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.ClientSize = new System.Drawing.Size(1326, 962);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "OpalConfigForm";
            this.ShowType = SmartSet.EN_ShowType.ST_Set;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OpalConfigForm_FormClosing);
            this.Load += new System.EventHandler(this.OpalConfigForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

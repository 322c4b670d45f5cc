/*
 * Presents the device's functions as a check-box tree and runs one batch operation (read, set,
 * export or import) over the checked leaves, driving each leaf's function form through
 * ReciveMessage. The tree comes from the meter's node list; for concentrators, SetDcuForm adds
 * nodes from the application config. Leaves tagged with a NodeClass get their forms created on
 * demand, and leaves tagged with a string get theirs from SetDcuForm by index. Read runs on a
 * worker thread and goes through Invoke for UI work. IsStopMultiBatch halts the tree walk, and
 * IsMultiBatch makes the selection handlers ignore the selection changes the walk makes. Export
 * and import exchange an XML document held in BasicForm.ResultXml whose Node elements mirror the
 * tree by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using System.IO;
using System.Xml;
using SmartSet.Forms.Dcu;

namespace SmartSet.Forms.Configure
{
    public partial class MultiBatchForm : SmartSet.Forms.Configure.OpalConfigForm
    {
        /// <summary>
        /// Used only by LoadSetDcuForm to find the DCU node definitions; stays null when the
        /// two-argument constructor is used, and LoadSetDcuForm then adds no nodes.
        /// </summary>
        private XMLConfig AppConfig;
        /// <summary>
        /// Passed to SetDcuForm as a MeterClass when a concentrator tree is built.
        /// </summary>
        private DeviceClass DeviceClassObject;
        /// <summary>
        /// Created only in LoadSetDcuForm for concentrator devices; every string-tagged leaf
        /// depends on it for its form.
        /// </summary>
        private SetDcuForm SetDcuForm;
        /// <summary>
        /// Opened in MultiBatchForm_Load; the read thread later queries it for the auto-export
        /// setting.
        /// </summary>
        private IniFile IniFile;
        /// <summary>
        /// Set by Stop and checked before each tree node; only the read thread's finally clears it
        /// again.
        /// </summary>
        private bool IsStopMultiBatch;
        /// <summary>
        /// True while a leaf is being driven, so the AfterSelect and BeforeSelect handlers leave
        /// alone the selection changes the walk makes.
        /// </summary>
        private bool IsMultiBatch;

        /// <summary>
        /// In XML mode this holds the full target file path. In Excel mode it holds a folder plus
        /// device-number prefix, to which each leaf's name and a timestamp are appended.
        /// </summary>
        string ExportPath = "";

        public MultiBatchForm(OpalMeterClass meterclass, DLMSOperator dlmsoper)
            : base(meterclass, dlmsoper)
        {
            InitializeComponent();

            this.meterClass = meterclass;
            this.dlmsOper = dlmsoper;

        }

        /// <summary>
        /// Variant that also receives the device object and config needed by LoadSetDcuForm for
        /// concentrator trees.
        /// </summary>
        public MultiBatchForm(OpalMeterClass meterclass, DLMSOperator dlmsoper, DeviceClass deviceclass,XMLConfig xmlconfig)
            : base(meterclass, dlmsoper)
        {
            InitializeComponent();

            this.meterClass = meterclass;
            this.dlmsOper = dlmsoper;
            this.DeviceClassObject = deviceclass;
            this.AppConfig = xmlconfig;

        }

        private void Btn_Export_Click(object sender, EventArgs e)
        {
            // MultiExportType 0 builds one XML document for all checked leaves, and 1 writes one
            // Excel workbook per leaf; any other value makes the button do nothing.
            if (Common.Forms.BasicForm.MultiExportType == 0)
            {
                using (SaveFileDialog savedialog = new SaveFileDialog())
                {
                    savedialog.Filter = ".xml|*.xml";
                    savedialog.FileName = "BatchExport";
                    if (savedialog.ShowDialog() == DialogResult.OK)
                    {
                        ExportPath = savedialog.FileName;
                    }
                    else
                    {
                        // Cancelling leaves ExportPath and ResultXml untouched.
                        return;
                    }
                }
                // A fresh shared document for each export; the leaf forms create their elements
                // from this same document so those elements can be appended into its tree.
                BasicForm.ResultXml = new XmlDocument();
                try
                {

                    // Global.End in the finally pairs with this call even when the walk or Save
                    // throws.
                    Global.Start((Button)sender, this);
                    // The root is filled during the walk and attached to the document only
                    // afterwards, just before saving.
                    XmlElement xe = BasicForm.ResultXml.CreateElement("FunctionList");
                    MultiBatchSendMessage(treeView1.Nodes, MultiBatchFormMessage.Export, xe);
                    BasicForm.ResultXml.AppendChild(xe);
                    BasicForm.ResultXml.Save(ExportPath);
                    ShowStatusMessage("Export success", en_state.en_normal);
                }
                finally
                {
                    Global.End((Button)sender, this);
                }


            }
            else if (Common.Forms.BasicForm.MultiExportType == 1)
            {

                using (FolderBrowserDialog saveFolder = new FolderBrowserDialog())
                {
                    if (saveFolder.ShowDialog() == DialogResult.OK)
                    {
                        // For folder D:\Out and DeviceNo 42 the prefix is "D:\Out\42_"; a leaf
                        // titled "A/B" then becomes "D:\Out\42_A_B(yyyy-MM-dd HHmmss).xls".
                        ExportPath = saveFolder.SelectedPath + "\\" + ((OpalMeterClass)this.meterClass).DeviceNo + "_";
                    }
                    else
                    {
                        return;
                    }
                }
                try
                {
                    Global.Start((Button)sender, this);
                    // No root element is passed, so no XML is built and each leaf writes its own
                    // workbook inside the walk.
                    MultiBatchSendMessage(treeView1.Nodes, MultiBatchFormMessage.Export);
                    ShowStatusMessage("Export success", en_state.en_normal);
                }
                finally
                {
                    Global.End((Button)sender, this);
                }
            }
        }

        private void Btn_Read_Click(object sender, EventArgs e)
        {
            // Disposes the first embedded function form in the right panel so a stale form is not
            // left showing while the batch reselects nodes.
            foreach (System.Windows.Forms.Control item in this.splitContainer1.Panel2.Controls)
            {
                if (item is BasicForm)
                {
                    ((BasicForm)item).Dispose();
                    break;
                }
            }
            // The walk runs off the UI thread so the window stays responsive and Stop can be
            // pressed; every control access inside goes through Invoke.
            Thread threadRead = new Thread(() =>
                {
                    try
                    {

                        this.Invoke(new Action(() =>
                            {
                                ChangeButtonEnable(false);
                            }));

                        // Exceptions from individual leaves are caught and reported inside the
                        // walk, so the batch continues past them.
                        MultiBatchSendMessage(treeView1.Nodes, MultiBatchFormMessage.Read);
                        // Key name is read exactly as spelled here and defaults to false, so the
                        // export prompt appears only when the ini enables it.
                        if (IniFile.ReadBool("MultiBatchForm", "IsAutoMutliBatchExport", false))
                        {
                            if (MessageBox.Show("Batch reading has been completed,do you want to export?", "Information"
                           , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                this.Invoke(new Action(() =>
                                    {
                                        // Marshalled to the UI thread, with btn_Export as the
                                        // sender because the export handler casts its sender to
                                        // Button.
                                        Btn_Export_Click(this.btn_Export, null);
                                    }));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowStatusMessage("Multi read fail:" + ex.Message, en_state.en_error);
                    }
                    finally
                    {
                        // Re-enables the buttons and clears both flags whatever the outcome, so a
                        // Stop pressed during this run does not halt the next one.
                        this.Invoke(new Action(() =>
                            {
                                ChangeButtonEnable(true);
                            }));
                        IsStopMultiBatch = false;
                        this.IsMultiBatch = false;
                    }


                });

            // A background thread does not keep the process alive if the window closes mid-batch.
            threadRead.IsBackground = true;
            threadRead.Start();

        }

        /// <summary>
        /// Depth-first walk over the tree. A checked group recurses, with its own mirror element
        /// when exporting XML. A checked leaf gets its form driven with the message. An unchecked
        /// node is only recorded, in XML export, as a childless Node with IsChecked False. xe is
        /// null except during XML export, and that null is passed down so nested levels skip XML
        /// too.
        /// </summary>
        private void MultiBatchSendMessage(TreeNodeCollection treeNodes, MultiBatchFormMessage message, XmlElement xe = null)
        {
            foreach (TreeNode treenode in treeNodes)
            {
                // Checked before every sibling at every depth; a return here exits only one level,
                // but the flag stays set, so each enclosing level returns at its next node too.
                if (IsStopMultiBatch)
                {
                    return;
                }
                
                if (treenode.Checked)
                {
                    if (treenode.Nodes.Count > 0)
                    {
                        // Remains null outside XML export, which tells the recursive call not to
                        // record anything.
                        XmlElement child = null;
                        if (message == MultiBatchFormMessage.Export && xe != null)
                        {
                            child = BasicForm.ResultXml.CreateElement("Node");
                            child.SetAttribute("Name", treenode.Text);
                            child.SetAttribute("IsChecked", treenode.Checked.ToString());
                            xe.AppendChild(child);
                        }

                        MultiBatchSendMessage(treenode.Nodes, message, child);
                    }
                    else
                    {
                        try
                        {
                            // Set before selecting the node so the selection handlers skip loading
                            // or disposing forms while this leaf is being driven.
                            this.IsMultiBatch = true;
                            // Invoke because the walk may be on the read worker thread; from the
                            // UI thread it simply runs inline.
                            this.treeView1.Invoke(new Action(() =>
                            {
                                treeView1.SelectedNode = treenode;
                            }));

                            //如果窗口为null,则重新加载
                            if (treenode.Tag is NodeClass)
                            {
                                NodeClass nodeclass = (NodeClass)treenode.Tag;
                                if (nodeclass.basicForm == null)
                                {
                                    // Forms are created on the UI thread even when the walk runs
                                    // on the worker.
                                    this.Invoke(new Action(() =>
                                        {
                                            CreateNodeForm(nodeclass);
                                        }));
                                }
                                // Checked again because CreateNodeForm can leave basicForm null,
                                // for example for a node that is not nt_Function or when
                                // CreateFuncForm returns null; such leaves are skipped without a
                                // message.
                                if (nodeclass.basicForm != null)
                                {
                                    ShowStatusMessage(string.Format("Start {0} {1}", message, treenode.Text), en_state.en_none);
                                    // Routes the leaf form's status, progress, firmware-update and
                                    // close callbacks back to this window before it starts work.
                                    nodeclass.basicForm.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
                                    nodeclass.basicForm.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));

                                    nodeclass.basicForm.SetFirmwareUpdateProcessNotify(RecvUpdateProcess);
                                    nodeclass.basicForm.SetDelegateClose(new DelegateClose(RecvMessageClose));


                                    // The leaf receives an element already attached under its
                                    // parent's element, so whatever the form writes into
                                    // ResultElement lands in the saved document at this node's
                                    // position.
                                    if (message == MultiBatchFormMessage.Export && xe != null)
                                    {
                                        nodeclass.basicForm.ResultElement = BasicForm.ResultXml.CreateElement("Node");
                                        nodeclass.basicForm.ResultElement.SetAttribute("Name", treenode.Text);
                                        nodeclass.basicForm.ResultElement.SetAttribute("IsChecked", treenode.Checked.ToString());
                                        xe.AppendChild(nodeclass.basicForm.ResultElement);
                                    }
                                    // Runs synchronously on the calling thread, so the walk waits
                                    // for this leaf to finish before moving on.
                                    nodeclass.basicForm.ReciveMessage(message);
                                    // Reads ExportDataTable only after ReciveMessage has run;
                                    // slashes are replaced because the node title becomes part of
                                    // a file name and the sheet name.
                                    if (message == MultiBatchFormMessage.Export && BasicForm.MultiExportType == 1)
                                    {
                                        Common.NPOIExportExcel.WriteToExcel(nodeclass.basicForm.ExportDataTable,
                                    ExportPath + treenode.Text.Replace("/", "_") + string.Format("({0}).xls", DateTime.Now.ToString("yyyy-MM-dd HHmmss")), treenode.Text.Replace("/", "_"));
                                    }
                                    // Each leaf form is closed after its operation; the NodeClass
                                    // still holds the reference, which is why later paths check
                                    // for null or IsDisposed.
                                    this.Invoke(new Action(() =>
                                   {
                                       nodeclass.basicForm.Close();
                                   }));

                                    ShowStatusMessage(string.Format("{0} {1} finish", message, treenode.Text), en_state.en_none);
                                }
                            }
                            else if (treenode.Tag is string)
                            {
                                // A string tag holds a DCU form index; a non-numeric tag throws
                                // here and is reported by the catch below as this leaf's error.
                                int dcuClassIndex = Convert.ToInt16(treenode.Tag);
                                BasicForm basicForm = null;
                                this.Invoke(new Action(() =>
                                    {
                                        basicForm = SetDcuForm.GetForm(dcuClassIndex);
                                    }));

                                // A null form from SetDcuForm skips the leaf without any status
                                // message.
                                if (basicForm != null)
                                {
                                    basicForm.ShowStatusText("Start " + message + ":" + treenode.Text, en_state.en_tip);
                                    basicForm.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
                                    basicForm.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));

                                    basicForm.SetFirmwareUpdateProcessNotify(RecvUpdateProcess);
                                    basicForm.SetDelegateClose(new DelegateClose(RecvMessageClose));
                                    if (message == MultiBatchFormMessage.Export && xe != null)
                                    {
                                        basicForm.ResultElement = BasicForm.ResultXml.CreateElement("Node");
                                        basicForm.ResultElement.SetAttribute("Name", treenode.Text);
                                        basicForm.ResultElement.SetAttribute("IsChecked", treenode.Checked.ToString());
                                        xe.AppendChild(basicForm.ResultElement);
                                    }
                                    basicForm.ReciveMessage(message);
                                    this.Invoke(new Action(() =>
                                    {
                                        basicForm.Close();
                                    }));
                                    ShowStatusMessage(string.Format("{0} {1} finish", message, treenode.Text), en_state.en_none);
                                }

                            }
                        }
                        catch (Exception e1)
                        {
                            // Reports the failure and continues with the next sibling instead of
                            // aborting the batch.
                            ShowStatusMessage(message + " " + treenode.Name + " error:" + e1.Message, en_state.en_error);
                        }
                    }
                }
                else
                {
                    // Unchecked nodes are still written so that every level of the exported XML
                    // has the same node count as the tree, which the import requires.
                    if (message == MultiBatchFormMessage.Export && xe != null)
                    {
                        XmlElement child = BasicForm.ResultXml.CreateElement("Node");
                        child.SetAttribute("Name", treenode.Text);
                        child.SetAttribute("IsChecked", treenode.Checked.ToString());
                        xe.AppendChild(child);
                    }
                }
            }
            // Runs at the end of every recursion level, so the flag also drops after a nested
            // group finishes; the next leaf sets it again. The early return on Stop bypasses this,
            // and the read thread's finally clears it.
            IsMultiBatch = false;
        }


        /// <summary>
        /// Applies an imported XML tree to the tree view by position: the i-th Node element belongs
        /// to the i-th tree node. It returns false on the first count mismatch or failing leaf,
        /// which stops the whole import. For example, three top-level tree nodes against two Node
        /// elements fail at once, before anything is changed.
        /// </summary>
        private bool MultiBatchSendImportMessage(TreeNodeCollection treenodes, XmlNodeList xmlnodes)
        {
            if (treenodes == null || xmlnodes == null || treenodes.Count != xmlnodes.Count)
            {
                return false;
            }

            for (int i = 0; i < xmlnodes.Count; i++)
            {
                XmlElement xe = xmlnodes[i] as XmlElement;
                TreeNode treenode = treenodes[i];
                // Parses the "True"/"False" strings the export writes via bool.ToString.
                if (Convert.ToBoolean(xe.Attributes["IsChecked"].Value))
                {

                    // Setting Checked fires AfterCheck, which checks all children first; the
                    // recursion below then sets each child to its recorded state.
                    treenode.Checked = true;
                    if (treenode.Nodes.Count > 0)
                    {
                        if (!MultiBatchSendImportMessage(treenode.Nodes, xe.ChildNodes))
                        {
                            return false;
                        }

                    }
                    else
                    {

                        try
                        {
                            if (treenode.Tag is NodeClass)
                            {
                                NodeClass nodeclass = (NodeClass)treenode.Tag;
                                // Unlike the export path, a form that was closed and disposed is
                                // recreated here before it receives data.
                                if (nodeclass.basicForm == null || nodeclass.basicForm.IsDisposed)
                                {
                                    CreateNodeForm(nodeclass);
                                }
                                if (nodeclass.basicForm != null)
                                {
                                    // The saved element itself becomes the form's ResultElement,
                                    // so the form reads its values from the imported XML.
                                    nodeclass.basicForm.ResultElement = xe;
                                    nodeclass.basicForm.ReciveMessage(MultiBatchFormMessage.Import);
                                }
                            }
                            else
                            {
                                // Any tag that is not a NodeClass is treated as a DCU form index.
                                int dcuClassIndex = Convert.ToInt16(treenode.Tag);

                                BasicForm basicForm = SetDcuForm.GetForm(dcuClassIndex);

                                basicForm.ResultElement = xe;
                                basicForm.ReciveMessage(MultiBatchFormMessage.Import);

                            }

                            ShowStatusMessage(string.Format("Import {0} success", treenode.Text), en_state.en_normal);
                        }
                        catch (Exception e1)
                        {
                            ShowStatusMessage(string.Format("Import {0} fail:{1}", treenode.Text, e1.Message), en_state.en_error);
                            // The first failing leaf ends the import, and the caller then keeps
                            // Set disabled.
                            return false;
                        }
                    }

                }
                else
                {
                    treenode.Checked = false;


                }

            }
            return true;
        }

        private void MultiBatchForm_Load(object sender, EventArgs e)
        {
            // Button visibility comes from the ini; by default only Read is shown.
            IniFile = new IniFile(Global.ConfigIniFilePath);
            this.btn_Read.Visible = IniFile.ReadBool("MultiBatchForm", "BtnReadIsVisible", true);
            this.btn_Set.Visible = IniFile.ReadBool("MultiBatchForm", "BtnSetIsVisible", false);
            this.btn_Export.Visible = IniFile.ReadBool("MultiBatchForm", "BtnExportIsVisible", false);
            this.btn_Import.Visible = IniFile.ReadBool("MultiBatchForm", "BtnImportIsVisible", false);

            // Handlers are attached here rather than in InitializeComponent.
            this.btn_Read.Click += Btn_Read_Click;
            this.btn_Export.Click += Btn_Export_Click;
            this.btn_Import.Click += Btn_Import_Click;
            this.btn_Set.Click += Btn_Set_Click;
            this.btn_Stop.Click += Btn_Stop_Click;
            this.cb_All.CheckedChanged += Cb_All_CheckedChanged;

            IsShowFunctionNode = true;
            this.showType = this.ShowType;
            this.treeView1.CheckBoxes = true;
            this.treeView1.AfterCheck += TreeView1_AfterCheck;
            this.treeView1.BeforeSelect += TreeView1_BeforeSelect;
            tableLayoutPanel1.Visible = true;


            // The tree must exist before default check states are applied, since they are matched
            // to nodes by index.
            this.FillTreeView();

            //以下是设置默认Check
            if (((DeviceClass)meterClass).DeviceType == EN_DeviceType.dt_Concentrator)
            {
                // Adds the DCU nodes from the application config to the tree built above.
                LoadSetDcuForm();

            }
            else
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Top-level tree nodes are matched by index to the children of FunctionList; where
                // the XML has fewer children, the lookup yields null and SetTreeViewCheckState
                // ignores that node.
                xmlDoc.Load(Global.XMLFunctionListsFilePath);
                foreach (XmlNode xn in xmlDoc.ChildNodes)
                {
                    if (xn.Name == "FunctionList")
                    {
                        for (int i = 0; i < treeView1.Nodes.Count; i++)
                        {
                            SetTreeViewCheckState(treeView1.Nodes[i], xn.ChildNodes[i]);
                        }
                        break;
                    }
                }
            }

            // If this changes cb_All's state, its handler sets every top-level node to checked and
            // AfterCheck pushes that down the tree.
            cb_All.Checked = true;

        }

        void Btn_Stop_Click(object sender, EventArgs e)
        {
            // Only raises the flag: the leaf currently being driven finishes, and the walk stops
            // before the next node.
            IsStopMultiBatch = true;
            this.btn_Stop.Enabled = false;
        }

        void TreeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Acts on the node being left: when it is a leaf, its embedded form is disposed before
            // the new selection loads one, except during a batch, where the form is still in use.
            if (this.treeView1.SelectedNode == null)
                return;
            if (this.IsMultiBatch)
            {
                return;
            }
            if (treeView1.SelectedNode.Nodes.Count == 0)
            {
                foreach (System.Windows.Forms.Control item in this.splitContainer1.Panel2.Controls)
                {
                    if (item is BasicForm)
                    {
                        ((BasicForm)item).Dispose();
                        break;
                    }
                }
            }

        }

        void Cb_All_CheckedChanged(object sender, EventArgs e)
        {
            // Only top-level nodes are set here; AfterCheck carries the state down to every
            // descendant.
            foreach (TreeNode node in this.treeView1.Nodes)
            {
                node.Checked = this.cb_All.Checked;
            }
        }

        /// <summary>
        /// Unlike Read, Set walks the tree synchronously on the UI thread, between Global.Start and
        /// Global.End.
        /// </summary>
        void Btn_Set_Click(object sender, EventArgs e)
        {
            try
            {
                Global.Start((Button)sender, this);
                MultiBatchSendMessage(treeView1.Nodes, MultiBatchFormMessage.Set);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }


        void Btn_Import_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openfiledialog = new OpenFileDialog())
            {
                openfiledialog.Filter = ".xml|*.xml";
                openfiledialog.FileName = "BatchExport";
                if (openfiledialog.ShowDialog() == DialogResult.OK)
                {
                    BasicForm.ResultXml = new XmlDocument();
                    // A null resolver stops the parser from fetching any external resource named
                    // in the document.
                    BasicForm.ResultXml.XmlResolver = null;
                    // The file content is read as Base64 text and decoded to UTF-32 characters
                    // before being parsed as XML.
                    SmartSet.Common.Forms.BasicForm.ResultXml.LoadXml(System.Text.Encoding.UTF32.GetString(Convert.FromBase64String(File.ReadAllText(openfiledialog.FileName))));
                    // Only a FunctionList root is applied; a failed import returns here without
                    // offering to run Set.
                    foreach (XmlElement item in SmartSet.Common.Forms.BasicForm.ResultXml.ChildNodes)
                    {
                        if (item.Name == "FunctionList")
                        {
                            bool isSuccess = MultiBatchSendImportMessage(treeView1.Nodes, item.ChildNodes);
                            // Set stays disabled after a failed import so half-applied data is not
                            // written to the device.
                            this.btn_Set.Enabled = isSuccess;
                            ShowStatusMessage("Import " + (isSuccess ? "success" : "fail"), en_state.en_none);
                            if (isSuccess)
                            {
                                break;
                            }
                            else
                            {
                                return;
                            }

                        }
                    }
                    if (MessageBox.Show("Batch import has been compeletd,do you want to do set?", "Information"
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Runs Set over all currently checked nodes, with btn_Set as sender
                        // because the handler casts its sender to Button.
                        Btn_Set_Click(this.btn_Set, null);
                    }
                }
            }
        }

        protected override void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Ignores selections made by the batch walk, stale events where the selection has
            // already moved on, and group nodes, which have no form.
            if (this.IsMultiBatch)
                return;
            if (this.treeView1.SelectedNode != e.Node)
                return;
            if (this.treeView1.SelectedNode.Nodes.Count != 0)
                return;

            ExecuteMethod(e);
            // Only the first embedded function form is rewired, matching the single form that
            // ExecuteMethod shows in the panel.
            foreach (System.Windows.Forms.Control item in this.splitContainer1.Panel2.Controls)
            {
                if (item is BasicForm)
                {
                    BasicForm form = (BasicForm)item;
                    form.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
                    form.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
                    form.SetFirmwareUpdateProcessNotify(RecvUpdateProcess);
                    form.SetDelegateClose(new DelegateClose(RecvMessageClose));
                    break;
                }
            }
        }

        /// <summary>
        /// Keeps the tree consistent: checking a node checks all its ancestors, and unchecking one
        /// unchecks each ancestor left with no checked child. Either way, every descendant is set
        /// to match.
        /// </summary>
        void TreeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                // Detached while walking up because otherwise each parent change would run this
                // handler's downward loop. For example, checking leaf B under A would also check
                // B's unchecked siblings C and D.
                treeView1.AfterCheck -= TreeView1_AfterCheck;
                for (TreeNode tn = e.Node.Parent; tn != null; tn = tn.Parent)
                {
                    if (!tn.Checked)
                    {
                        tn.Checked = true;
                    }
                }
                treeView1.AfterCheck += TreeView1_AfterCheck;
            }
            else
            {
                treeView1.AfterCheck -= TreeView1_AfterCheck;
                // An ancestor is unchecked only when none of its children is checked, checked
                // level by level up to the root.
                for (TreeNode tn = e.Node.Parent; tn != null; tn = tn.Parent)
                {
                    bool found = true;
                    foreach (TreeNode ctn in tn.Nodes)
                    {
                        if (ctn.Checked)
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found)
                    {
                        tn.Checked = false;
                    }
                }
                treeView1.AfterCheck += TreeView1_AfterCheck;
            }

            // Runs with the handler attached, so each child's change recurses through its own
            // subtree; only nodes whose state differs are touched.
            foreach (TreeNode tn in e.Node.Nodes)
            {
                if (tn.Checked != e.Node.Checked)
                {
                    tn.Checked = e.Node.Checked;
                }
            }
        }

        /// <summary>
        /// Applies default check states from a function-list XML node by position. A "Check"
        /// attribute equal to TRUE (case-insensitive, trimmed) checks the node, and AfterCheck then
        /// checks its subtree, so no recursion is needed. Any other value unchecks it and recurses
        /// into the children. For example, a parent with Check="false" and children marked true and
        /// false ends with the first child checked, and AfterCheck rechecks the parent.
        /// </summary>
        private void SetTreeViewCheckState(TreeNode treeNode, XmlNode xmlNode)
        {
            if (treeNode == null || xmlNode == null)
                return;
            if (xmlNode.Attributes["Check"] == null || xmlNode.Attributes["Check"].Value.ToUpper().Trim() != "TRUE")
            {
                if (treeNode.Checked)
                {
                    treeNode.Checked = false;
                }

                for (int i = 0; i < treeNode.Nodes.Count; i++)
                {
                    SetTreeViewCheckState(treeNode.Nodes[i], xmlNode.ChildNodes[i]);
                }

            }
            else
            {
                if (!treeNode.Checked)
                {
                    treeNode.Checked = true;
                }
            }
        }

        /// <summary>
        /// Hides the base method with new; it rebuilds from scratch so repeated loads do not
        /// duplicate nodes.
        /// </summary>
        public new void FillTreeView()
        {
            treeView1.Nodes.Clear();
            if (meterClass != null)
            {
                FillTreeViewNodesIII(this.treeView1.Nodes, meterClass.GetNodeClassList());
            }
        }

        /// <summary>
        /// Adds one tree node per visible NodeClass, keeping the NodeClass in Tag, and recurses
        /// only into nt_Node items; a skipped group drops its whole subtree.
        /// </summary>
        private void FillTreeViewNodesIII(TreeNodeCollection treeNodeCollection, List<NodeClass> nodeClassList)
        {
            if (nodeClassList == null || treeNodeCollection == null)
                return;
            foreach (NodeClass item in nodeClassList)
            {
                if (item.nodeType == default(NodeType))
                    continue;
                // Filtering: ST_No shows nothing; ST_All shows only items marked ST_All; any other
                // mode X shows items marked X or ST_All. With mode X, an item marked Y is skipped.
                if (this.ShowType == EN_ShowType.ST_No)
                    continue;
                else if (this.ShowType == EN_ShowType.ST_All && item.showType != EN_ShowType.ST_All)
                    continue;
                else if (this.ShowType != EN_ShowType.ST_All && item.showType != this.ShowType && item.showType != EN_ShowType.ST_All)
                    continue;
                TreeNode parentnode = new TreeNode();
                parentnode.Text = item.tItle;
                parentnode.Tag = item;

                #region NodeClass样式设置

                if (item.nodeSize != 0 || item.nodeBold)
                {
                    FontStyle fs = FontStyle.Regular;
                    if (item.nodeBold)
                    {
                        fs = FontStyle.Bold;
                    }
                    // A size of 0 with bold set falls back to 9 point.
                    float size = 9f;
                    if (item.nodeSize == 0)
                    {
                        size = 9f;
                    }
                    else
                    {
                        size = item.nodeSize;
                    }
                    parentnode.NodeFont = new Font("Arial", size, fs, GraphicsUnit.Point, ((byte)(0)));

                }
                if (!string.IsNullOrEmpty(item.nodeColor))
                {
                    Color color = Color.Black;
                    // Only the first letter counts, case-insensitively: R, G, Y and B pick a
                    // colour, and any other letter leaves black.
                    switch (item.nodeColor.Substring(0, 1).ToUpper())
                    {
                        case "R":
                            color = Color.Salmon;
                            break;
                        case "G":
                            color = Color.Green;
                            break;
                        case "Y":
                            color = Color.Gold;
                            break;
                        case "B":
                            color = Color.Blue;
                            break;
                        default:
                            break;
                    }
                    parentnode.ForeColor = color;
                }
                #endregion

                treeNodeCollection.Add(parentnode);
                if (item.nodeType == NodeType.nt_Node)
                {
                    FillTreeViewNodesIII(parentnode.Nodes, item.nodeList);
                }


            }
        }

        /// <summary>
        /// 加载节点对应的窗口
        /// </summary>
        /// <param name="e"></param>
        protected override void ExecuteMethod(TreeViewEventArgs e)
        {
            if (e.Node.Tag == null)
                return;
            // DCU leaves carry a numeric string tag and are handled entirely by SetDcuForm.
            if (e.Node.Tag is string)
            {
                int dcuClassIndex = Convert.ToInt32(e.Node.Tag);

                SetDcuForm.DoDicMethod(dcuClassIndex);
                return;
            }

            NodeClass nodeclass = (NodeClass)e.Node.Tag;

            Cursor = Cursors.WaitCursor;
            try
            {
                if (nodeclass != null)
                {
                    //如果窗口为null,则重新加载
                    object data = null;
                    // Data is taken from the existing form before it may be replaced and restored
                    // into the shown form afterwards, so values carry over when a disposed form is
                    // recreated.
                    if (nodeclass.basicForm != null)
                    {
                        data = nodeclass.basicForm.GetMultiBatchData();
                    }


                    if (nodeclass.basicForm == null || nodeclass.basicForm.IsDisposed)
                    {
                        CreateNodeForm(nodeclass);
                    }

                    if (nodeclass.basicForm != null)
                    {
                        SetForm(nodeclass.basicForm);

                        //设置当前展开窗口对象
                        Global.SetChildForm(nodeclass.basicForm);
                        ShowForm(nodeclass.basicForm);
                        nodeclass.basicForm.SetMultiBatchData(data);
                        // Load is sent after SetMultiBatchData so the form can use the
                        // carried-over data when it initialises.
                        nodeclass.basicForm.ReciveMessage(MultiBatchFormMessage.Load);
                        Global.InitFormLanguage(nodeclass.basicForm);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusMessage("ExecuteMethod Exception:" + ex.ToString(), en_state.en_error);
            }
            finally
            {

                Cursor = Cursors.Default;
            }

        }

        private void CreateNodeForm(NodeClass nodeclass)
        {
            try
            {
                // Group nodes have no form of their own; the created form is handed back through
                // nodeclass.basicForm, which callers check for null.
                if (nodeclass != null && nodeclass.nodeList.Count > 0)
                {
                    return;
                }
                if (nodeclass != null && nodeclass.nodeList.Count == 0 && nodeclass.nodeType == NodeType.nt_Function)
                {
                    BasicForm form = new BasicForm();
                    CreateBasicForm(form, nodeclass);
                    form.showType = nodeclass.showType;
                    if (nodeclass.basicForm != null)
                    {
                        SetForm(form);
                    }
                    Global.SetChildForm(form);
                }
            }
            catch (Exception e)
            {
                ShowStatusMessage("CreateNodeForm Exception: " + e.ToString(), en_state.en_error);
            }
        }

        /// <summary>
        /// Creates a form for each function item and adds it under parentForm with the item's
        /// title. The result is stored in item.basicForm even when creation returned null.
        /// </summary>
        private void CreateMultiTabForm(BasicForm parentForm, List<NodeClass> nodeClassList)
        {
            if (parentForm == null || nodeClassList == null || meterClass == null)
                return;
            foreach (NodeClass item in nodeClassList)
            {
                if (item.nodeType == NodeType.nt_Function)
                {
                    BasicForm form = meterClass.CreateFuncForm(item.baseClass, item.classId, dlmsOper);
                    if (form != null)
                    {
                        form.showType = item.showType;
                        Global.AddChildToParentForm(form, parentForm, item.tItle);
                    }
                    item.basicForm = form;
                }
            }
        }

        /// <summary>
        /// Requires a non-null form argument only as a guard; the form from CreateFuncForm, or
        /// null, reaches callers solely through nodeClass.basicForm.
        /// </summary>
        private void CreateBasicForm(BasicForm form, NodeClass nodeClass)
        {
            if (form == null || nodeClass == null || meterClass == null || nodeClass.nodeType != NodeType.nt_Function)
                return;

            form = meterClass.CreateFuncForm(nodeClass.baseClass, nodeClass.classId, dlmsOper);
            if (form != null)
            {
                form.showType = nodeClass.showType;
            }

            nodeClass.basicForm = form;

        }

        private void LoadSetDcuForm()
        {
            // Shares this window's split container so DCU forms appear in the same right-hand
            // panel.
            SetDcuForm = new SetDcuForm((MeterClass)DeviceClassObject,dlmsOper, AppConfig);
            SetDcuForm.splitContainer1 = splitContainer1;
            SetDcuForm.ShowType = this.ShowType;
            if (AppConfig != null && AppConfig.RootElement != null)
            {
                // Only config elements with this name (case-insensitive) contribute nodes; each
                // child becomes a top-level tree node through SetDcuForm.
                foreach (XmlNode xn in AppConfig.RootElement.ChildNodes)
                {
                    if (xn.Name.Equals("SetDcu_CamelPrisaVex", StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (XmlNode itemnode in xn.ChildNodes)
                        {
                            SetDcuForm.FillTreeNode(itemnode, treeView1.Nodes);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Stop is always the inverse of the other buttons, so it is usable only while a batch is
        /// running.
        /// </summary>
        private void ChangeButtonEnable(bool state)
        {
            this.btn_Read.Enabled = state;
            this.btn_Set.Enabled = state;
            this.btn_Export.Enabled = state;
            this.btn_Import.Enabled = state;
            this.btn_Stop.Enabled = !state;



        }
    }
}

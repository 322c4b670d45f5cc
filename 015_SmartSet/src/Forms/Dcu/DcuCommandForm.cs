/*
 * Lists DCU commands in a tree read from the configuration tree file and runs the one the user
 * clicks. On load the tree gets one node per configured entry, and each node's Tag holds that
 * entry's value. InitMethodList maps those values to handlers in the base's method dictionary. The
 * click handler turns the clicked node's Tag into an int and invokes the matching handler. Each
 * handler opens one child form, reusing the open instance unless it has been disposed, and every
 * child form is built on the DLMS operator this form holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Dcu
{
    public class DcuCommandForm : Configure.ContainForm
    {
        #region member variables
        
        /// <summary>
        /// One field per child form; each stays null until its first show and is replaced once that
        /// form has been disposed.
        /// </summary>
        private DcuResetForm dcuResetForm;
        private DetectPhaseForm detectPhaseForm;
        private DcuPlc485ControlForm dcuPlc485ControlForm;
        private DcuPinOutputForm dcuPinOutputForm;
        private DcuWatchDogTimerForm dcuWatchDogTimerForm;

        private System.ComponentModel.IContainer components;
        private Label label1;
        // The concentrator, the command list and the tree file are the base's; the concentrator's
        // number shows in the base's status bar.
        private MeterClass conf { get { return meter; } }
        private Dictionary<int, MethodEvent> allMethods { get { return methodDict; } }
        private XMLConfig xmlConfig { get { return treeConfig; } }
        private ToolStripStatusLabel lbl_deviceno { get { return sl_meter; } }
        #endregion

        #region constructors


        public DcuCommandForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this overload hands the concentrator, DLMS operator and tree file to the base; the
        /// parameterless one only builds the controls.
        /// </summary>
        public DcuCommandForm(MeterClass meter, DLMSOperator dlms, XMLConfig xmlConfig)
            : base(meter, dlms, xmlConfig)
        {
            InitializeComponent();
        }

        #endregion
       
        /// <summary>
        /// Runs on the Load event wired in InitializeComponent; the tree is filled before
        /// SaveOriginalTreeNodes is called, so that call comes after this form's nodes exist.
        /// </summary>
        private void DcuCommandForm_Load(object sender, EventArgs e)
        {
            FillTreeView();
            SaveOriginalTreeNodes();
            lbl_deviceno.Text = "Device No.:"+ conf.serialno;
        }

        private void FillTreeView()
        {
            // Clearing first keeps a refill from doubling the nodes.
            treeView1.Nodes.Clear();

            // The default section is always read; for the Camel project a second section is read
            // and its result replaces the first.
            List<ConfigurationNode> nodes = Global.ReadConfigurationNodes("CommandDcu", xmlConfig);
            if(Global.ProjectVersion == "Camel")
            {
                nodes = Global.ReadConfigurationNodes("CamelCommandDcu", xmlConfig);
            }
            // A null list leaves the tree empty, so no click can reach a handler.
            if (nodes != null)
            {
                foreach (ConfigurationNode node in nodes)
                {
                    // In the Rose custom build only entries whose value is "2" are kept, so the
                    // tree offers just the entry that InitMethodList maps to the reset form.
                    if (Global.IsRoseVersion && Global.IsRoseVersion_Custom && node.Value != "2")
                    {
                        continue;
                    }
                    TreeNode treeNode = new TreeNode(node.Name);
                    // The value string becomes the Tag that the click handler converts into the
                    // dictionary key.
                    treeNode.Tag = node.Value;
                    treeNode.ImageIndex = 2;
                    treeNode.SelectedImageIndex = 3;
                    treeView1.Nodes.Add(treeNode);
                }

                treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Keys must equal the Value of the configured entries: a node whose value is 11 opens the
        /// watchdog timer form, and a value with no key here does nothing when clicked.
        /// Dictionary.Add throws on a key already present, so each key can be added only once per
        /// dictionary.
        /// </summary>
        protected override void InitMethodList()
        {
            if (allMethods != null)
            {
                allMethods.Add(2, new MethodEvent(ShowDcuResetForm));
                allMethods.Add(3, new MethodEvent(ShowDetectPhaseForm));
                allMethods.Add(4, new MethodEvent(ShowDcuPlc485ControlForm));
                allMethods.Add(5, new MethodEvent(ShowPinOutputForm));
                allMethods.Add(11, new MethodEvent(ShowWatchDogTimerForm));
            }
        }

        /// <summary>
        /// Asks for a password, and only when it equals the OperationPassword app setting does it
        /// set the script table's OBIS code and run script 0x101. The result is then reported under
        /// the selected node's text, with the DLMS error message on failure.
        /// </summary>
        void ShowSyncMeterClockForm()
        {
            EnterKeyForm form = new EnterKeyForm();
            form.Title = "Please enter the password";
            // A cancelled dialog shows nothing; a wrong entry shows the invalid-password message.
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (form.acskey.CompareTo(System.Configuration.ConfigurationManager.AppSettings["OperationPassword"]) == 0)
                {

                    // The dotted OBIS string is converted to hex before it is stored on the script
                    // table used by the call that follows.
                    dlmsOper.GetClassDLMS.classScriptTable.OBISCode  = Common.Common.OBISCode2Hex("0.0.10.0.125.255");
                    
                    if (dlmsOper.GetClassDLMS.classScriptTable.ExcuteScript(0x101))
                    {
                        // The message reads the selected node's text, so a node must be selected
                        // when this runs.
                        Common.Forms.DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        Common.Forms.DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail+":"+dlmsOper.GetClassDLMS.ErrorMessage);
                    }
                }
                else
                {
                    Common.Forms.DialogForm.Msg("The password is invalid.");
                }
            }
        }
        /// <summary>
        /// An open pin output form is brought forward; otherwise a new one is built and shown, so
        /// this handler keeps at most one instance alive.
        /// </summary>
        void ShowPinOutputForm()
        {
            if (dcuPinOutputForm != null && !dcuPinOutputForm.IsDisposed)
            {
                BringToFront(dcuPinOutputForm);
            }
            else
            {
                NewDcuPinOutputForm();
                ShowForm(dcuPinOutputForm);
            }
        }

        /// <summary>
        /// Builds the form on the shared DLMS operator and passes it to the base's SetForm before
        /// ShowForm displays it.
        /// </summary>
        private void NewDcuPinOutputForm()
        {
            dcuPinOutputForm = new DcuPinOutputForm(dlmsOper);
            SetForm(dcuPinOutputForm);
            
        }

        /// <summary>
        /// Same reuse-or-create rule, for the watchdog timer form.
        /// </summary>
        void ShowWatchDogTimerForm()
        {
            if (dcuWatchDogTimerForm != null && !dcuWatchDogTimerForm.IsDisposed)
            {
                BringToFront(dcuWatchDogTimerForm);
            }
            else
            {
                NewDcuWatchDogTimerForm();
                ShowForm(dcuWatchDogTimerForm);
            }
        }

        private void NewDcuWatchDogTimerForm()
        {
            dcuWatchDogTimerForm = new DcuWatchDogTimerForm(dlmsOper);
            SetForm(dcuWatchDogTimerForm);
        }


        /// <summary>
        /// Same reuse-or-create rule, for the PLC/485 control form.
        /// </summary>
        void ShowDcuPlc485ControlForm()
        {
            if (dcuPlc485ControlForm != null && !dcuPlc485ControlForm.IsDisposed)
            {
                BringToFront(dcuPlc485ControlForm);
            }
            else
            {
                NewDcuPlc485ControlForm();
                ShowForm(dcuPlc485ControlForm);
            }
        }

        private void NewDcuPlc485ControlForm()
        {
            dcuPlc485ControlForm = new DcuPlc485ControlForm(dlmsOper);
            SetForm(dcuPlc485ControlForm);

        }


        /// <summary>
        /// Same reuse-or-create rule, for the phase detection form.
        /// </summary>
        void ShowDetectPhaseForm()
        {
            if (detectPhaseForm != null && !detectPhaseForm.IsDisposed)
            {
                BringToFront(detectPhaseForm);
            }
            else
            {
                NewDetectPhaseForm();
                ShowForm(detectPhaseForm);
            }
        }

        private void NewDetectPhaseForm()
        {
            detectPhaseForm = new DetectPhaseForm(dlmsOper);
            SetForm(detectPhaseForm);
        }

        /// <summary>
        /// Same reuse-or-create rule, for the reset form that key 2 reaches.
        /// </summary>
        void ShowDcuResetForm()
        {
            if (dcuResetForm != null && !dcuResetForm.IsDisposed)
            {
                BringToFront(dcuResetForm);
            }
            else
            {
                NewDcuResetForm();
                ShowForm(dcuResetForm);
            }
        }

        private void NewDcuResetForm()
        {
            dcuResetForm = new DcuResetForm(dlmsOper);
            SetForm(dcuResetForm);
        }

       /// <summary>
       /// Uses the same password check as the clock sync action, then runs script 0xFF with the
       /// OBIS code given directly in hex rather than converted from dotted form.
       /// </summary>
       void DcuParamResetAction()
{
    EnterKeyForm form = new EnterKeyForm();
    form.Title = "Please enter the password";
    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
    {
        if (form.acskey.CompareTo(System.Configuration.ConfigurationManager.AppSettings["OperationPassword"]) == 0)
        {
            dlmsOper.GetClassDLMS.classScriptTable.OBISCode = "00000A0000FF";
            if (dlmsOper.GetClassDLMS.classScriptTable.ExcuteScript(0xFF))
            {
                Common.Forms.DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ);
            }
            else
            {
                Common.Forms.DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage);
            }
        }
        else
        {
            Common.Forms.DialogForm.Msg("The password is invalid.");
        }
    }
}

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The Tag is converted before the try block. The wait cursor covers only the handler
            // call, and finally restores the default cursor whether the handler returns or throws.
            int tag = Convert.ToInt32(e.Node.Tag);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (allMethods != null)
                {
                    MethodEvent method = null;
                    // A tag with no entry, or with a null entry, is ignored.
                    if (allMethods.TryGetValue(tag, out method))
                    {
                        if (method != null)
                        {
                            method();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A handler's exception goes to the base's status message as an error, not to a
                // dialog.
                ShowStatusMessage(ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose. The base then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);         
        }

        /// <summary>
        /// Adds the hint label to the right-hand panel and wires the node click and Load handlers.
        /// The tree and split container come from the base, so only their changed properties are
        /// set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(151, 272);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(350, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please click tree node on the left to execute the command.";
            // 
            // DcuCommandForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(842, 586);
            this.Name = "DcuCommandForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DCU Command";
            this.Load += new System.EventHandler(this.DcuCommandForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

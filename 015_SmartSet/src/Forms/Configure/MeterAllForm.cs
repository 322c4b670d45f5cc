/*
 * Hosts a command window for a connected meter: a tree of commands is built from the executable's
 * XML config, and clicking a node runs the handler registered for that node's number. The
 * constructor stores the meter, the DLMS operator and the log, then registers the handlers in
 * dicMethod. On Load the tree is filled from the config and the meter serial is shown. Handlers
 * either confirm with the user, point the operator's shared profile-generic object at an OBIS code
 * and call Reset or CaptureOnceAgain, or open a sub-form that is created once and reused until it
 * is disposed. Many handlers act only for certain values of Global.metertype and return silently
 * for the others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Mars;
using SmartSet.Forms.Tallenor;
using System.Xml;
using System.Xml.Linq;
using Melsazo.DLMS;
using SmartSet.Forms.CGI;
using SmartSet.Forms.Commands;
using SmartSet.Forms.TUNA;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// A ContainForm whose left-hand tree lists meter commands. The handlers below share the meter,
    /// dlmsOper and the treeView1 selection, and several of them depend on the global meter type
    /// rather than on any state stored in the form.
    /// </summary>
    public class MeterAllForm : ContainForm
    {

        /// <summary>
        /// Meter whose serial is shown on load and whose script classes, event logs and type flags
        /// feed the sub-forms. When it is null, the sub-form builders that read it create nothing.
        /// </summary>
        MeterClass meter = null;

        /// <summary>
        /// Each sub-form field below caches one window. A Show method reuses the window while it is
        /// non-null and not disposed, and otherwise builds a new one.
        /// </summary>
        DateTimeForm datetimeform = null;
        OutputForm outputform = null;
        ResetWordState resetstateform = null;
        BasicForm reseteventlog = null;
        /// <summary>
        /// This field also holds the TuNa and Tallenor disconnect forms, so those types must derive
        /// from AmberSwitchControlForm, and only one of the three can be cached at a time.
        /// </summary>
        AmberSwitchControlForm amberSwitchControlForm = null;

        AmberMBusDisconnectForm amberMBusDisconnectForm = null;
        /// <summary>
        /// Three script-table windows share the DisconnScriptForm type but are cached separately,
        /// and each is built from a different script class of the meter.
        /// </summary>
        DisconnScriptForm mbusDisconnScriptForm = null;
        DisconnScriptForm disconnScriptForm = null;
        DisconnScriptForm gprsScriptForm = null;

        DisconnScriptForm meterResetToFactorySettingScriptForm = null;
        DirectPduForm directPduForm = null;
        SmartSet.Forms.Commands.Croatia.SubMeterDisconnectControlForm subMeterDisconnectControlForm = null;

        /// <summary>
        /// XML document loaded from the application's config file. FillTreeView reads its root
        /// element to build the command tree.
        /// </summary>
        XMLConfig treeconfig = null;
        /// <summary>
        /// Logger passed to the constructor.
        /// </summary>
        LogManager log;

        /// <summary>
        /// Maps the integer in a tree node's value attribute to the method run when that node is
        /// clicked. It is protected so derived forms can register their own numbers.
        /// </summary>
        protected Dictionary<int, MethodEvent> dicMethod = new Dictionary<int, MethodEvent>();

        /// <summary>
        /// This constructor does not call InitializeComponent, load the config or register any
        /// command, so a form made this way has an empty command map.
        /// </summary>
        public MeterAllForm()
        { }

        /// <summary>
        /// Controls are created first, then the config is read, and InitMethodList runs last.
        /// Because InitMethodList is virtual, an override in a derived form runs here, before that
        /// derived form's own constructor body.
        /// </summary>
        public MeterAllForm(MeterClass _meter, DLMSOperator _dlmsoper, LogManager _log)
        {
            InitializeComponent();
            // The path is the executable's own path with .config appended, so for app.exe the file
            // read is app.exe.config.
            treeconfig = new XMLConfig(Application.ExecutablePath + ".config");
            meter = _meter;
            dlmsOper = _dlmsoper;
            log = _log;
            InitMethodList();
        }

        /// <summary>
        /// The tree is filled before SaveOriginalTreeNodes is called, so that call sees the nodes
        /// built from the config.
        /// </summary>
        private void MeterForm_Load(object sender, EventArgs e)
        {
            FillTreeView();
            SaveOriginalTreeNodes();
            if (meter != null)
            {
                // Shows the serial in the status strip, for example Meter:12345 when serialno is
                // 12345.
                sl_meter.Text = "Meter:" + meter.serialno;
            }
        }

        /// <summary>
        /// Registers each command number with its handler. Dictionary.Add throws on a duplicate
        /// key, so an override that also calls this method must not reuse a number added here. A
        /// config node whose value has no entry does nothing when clicked.
        /// </summary>
        protected virtual void InitMethodList()
        {
            // Guards against a derived form that leaves the map null. The click handler checks for
            // null as well.
            if (dicMethod == null)
                return;

            // Numbers 26 and 28 to 30 are not registered, so nodes carrying those values run
            // nothing.
            dicMethod.Add(22, ShowRelayControlForm);
            dicMethod.Add(23,ResetBillingData);
            dicMethod.Add(24,ShowResetStatusForm);
            dicMethod.Add(25,ResetPowerQualityLoadProfile);
            dicMethod.Add(27,ResetLoadProfile);
            dicMethod.Add(31,CaptureMonthlyBillingData);
            // Number 32 either opens a form or resets directly, depending on the meter type; see
            // ResetEventlog.
            dicMethod.Add(32,ResetEventlog);	
            dicMethod.Add(33,CaptureAmberDailyBillingData);
			dicMethod.Add(34,ResetAmberDailyBillingData);
            dicMethod.Add(35,CaptureMBus1LoadProfile);
			dicMethod.Add(36,ResetMBus1LoadProfile);
			dicMethod.Add(37,CaptureMBus2LoadProfile);
			dicMethod.Add(38,ResetMBus2LoadProfile);
			dicMethod.Add(39,CaptureMBus3LoadProfile);
			dicMethod.Add(40,ResetMBus3LoadProfile);
			dicMethod.Add(41, CaptureMBus4LoadProfile);
			dicMethod.Add(42,ResetMBus4LoadProfile);
            dicMethod.Add(43,CaptureDefinableLoadProfile);
            dicMethod.Add(44,ResetDefinableLoadProfile);
            dicMethod.Add(45,CapturePowerQualityLoadProfile);
            dicMethod.Add(46,CaptureEnergyLoadProfile);
			dicMethod.Add(47,ShowAmberMBusDisconnectForm);
            dicMethod.Add(48,ShowMBusDisconnectorScriptForm);
            dicMethod.Add(49,ShowDisconnectorScriptForm);			
			dicMethod.Add(50,ShowGPRSScriptForm);
			dicMethod.Add(51, ShowPduMonitorForm);
			dicMethod.Add(52, ShowResetToFactorySettingForm);
            dicMethod.Add(53,ClearOpened);
            dicMethod.Add(54, ResetDisconnectControlLog);
            dicMethod.Add(55, SubMeterDisconnectControlForm);
          

        }

        /// <summary>
        /// Rebuilds the tree from scratch. Only the children of root-level elements named
        /// Global.Sys_Command become top-level nodes, and every other branch of the config is
        /// ignored. When there is no config or no root element, the tree is left empty.
        /// </summary>
        protected virtual void FillTreeView()
        {
            treeView1.Nodes.Clear(); 
            if ( treeconfig == null || treeconfig.RootElement == null )
                return;
           
            foreach ( XmlNode node in treeconfig.RootElement.ChildNodes )
            {
                if ( node.Name == Global.Sys_Command )
                {
                    foreach ( XmlNode tmpnode in node.ChildNodes )
                    {
                        FillTreeNode(tmpnode , treeView1.Nodes ) ;
                    }
                }
            }
            // Expands every level so all commands are visible without clicking.
            treeView1.ExpandAll() ;
        }

        /// <summary>
        /// Recursively copies one XML element and its descendants into the given collection. An
        /// element not named node, or one without a name attribute, is dropped together with its
        /// whole subtree, even if its children are valid.
        /// </summary>
        private void FillTreeNode( XmlNode tmpnode , TreeNodeCollection treenodes )
        {
            if (tmpnode == null || tmpnode.Name != "node") return;

            // The name attribute becomes the node text, which the handlers later show in
            // confirmations and result messages.
            XmlAttribute attr = tmpnode.Attributes["name"];
            if (attr != null)
            {
                TreeNode treenode = new TreeNode(attr.Value);
                // The value attribute is kept as a string in Tag and converted to the command
                // number on click. A node without it has a null Tag.
                attr = tmpnode.Attributes["value"];
                if (attr != null) 
                    treenode.Tag = attr.Value;
                // Indices 2 and 3 match the closed and open folder images in imageList1's key
                // order.
                treenode.ImageIndex = 2;
                treenode.SelectedImageIndex = 3;
                treenodes.Add(treenode);
                foreach (XmlNode node in tmpnode.ChildNodes)
                {
                    // Children are added under the new node, so the tree mirrors the XML nesting.
                    FillTreeNode(node, treenode.Nodes);
                }
            }
        }

        /// <summary>
        /// Number 55 reuses the open window if it still exists, and otherwise builds the window and
        /// shows it.
        /// </summary>
        private void SubMeterDisconnectControlForm()
        {
            if (subMeterDisconnectControlForm != null && !subMeterDisconnectControlForm.IsDisposed)
            {
                subMeterDisconnectControlForm.BringToFront();
                return;
            }
            NewSubMeterDisconnectControlForm();
            ShowForm(subMeterDisconnectControlForm);
        }

        private void NewSubMeterDisconnectControlForm()
        {
            // The form is built from the operator and meter as they are at creation time.
            subMeterDisconnectControlForm = new SmartSet.Forms.Commands.Croatia.SubMeterDisconnectControlForm(dlmsOper, meter);
            SetForm(subMeterDisconnectControlForm);
        }

        /// <summary>
        /// Number 54: after the selection and confirmation checks, calls Reset on the profile at a
        /// fixed code.
        /// </summary>
        private void ResetDisconnectControlLog()
        {
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            // OBISCode is set on the operator's shared profile-generic object just before Reset.
            // Every profile command in this form reuses that object, so the code assigned last is
            // the one acted on.
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0000636202FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.Reset())
            {
                // The result text is the node's label followed by the success or failure constant.
                // On failure, the operator's ErrorMessage is appended after a colon.
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 53: instead of the profile-generic object, this writes "1" as a VisibleString
        /// through Global.SetOBISValue to the object whose code Hex2OBISCode converts.
        /// </summary>
        protected void ClearOpened()
        {
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            if (Global.SetOBISValue(dlmsOper, SmartSet.Common.Common.Hex2OBISCode("01005E622AFF"), "1", 2, 1, RegisterType.VisibleString))
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Opens the event-log reset window. It is reached through ResetEventlog for some meter
        /// types rather than directly from a tree number.
        /// </summary>
        protected void ShowResetEventLogForm()
        {
            if (reseteventlog != null && !reseteventlog.IsDisposed)
            {
                reseteventlog.BringToFront();
                return;
            }
            NewResetEventLogForm();
            base.ShowForm(reseteventlog);
        }

        /// <summary>
        /// Builds the event-log reset window from the meter's event logs. Mars meters get the Mars
        /// variant, which replaces the generic window before SetForm. With no meter, nothing is
        /// built.
        /// </summary>
        protected void NewResetEventLogForm()
        {
            if (meter != null)
            {
                reseteventlog = new ResetEventLogForm(dlmsOper, meter.eventlogs);
				
				if (Global.metertype == EN_MeterType.Mt_Mars)
				{
					reseteventlog = new SmartSet.Forms.Mars.Config.MarsResetEventLogForm(dlmsOper, meter.eventlogs);
				}
                SetForm(reseteventlog);
            }
        }

        /// <summary>
        /// Number 24 shows the status-word reset window, reusing it while it is open.
        /// </summary>
        protected void ShowResetStatusForm()
        {
            if (resetstateform != null && !resetstateform.IsDisposed)
            {
                resetstateform.BringToFront();
                return;
            }
            NewResetStatusForm();
            base.ShowForm(resetstateform);
        }

        protected void NewResetStatusForm()
        {            
            resetstateform = new ResetWordState(dlmsOper);
            SetForm(resetstateform);
        }

        /// <summary>
        /// Reached from ShowRelayControlForm for DiB, IvoryHK and DoryHK meters.
        /// </summary>
        protected void ShowOutputForm()
        {
            if (outputform != null && !outputform.IsDisposed)
            {
                outputform.BringToFront();
                return;
            }
            NewOutputForm();
            base.ShowForm(outputform);
        }

        /// <summary>
        /// Picks the output window from the meter's type string. When metertype has more than five
        /// characters and the character at index 5 is 'A', ApusOutputForm is used. For example,
        /// ABCDEA selects it, while ABCDE or ABCDEB keeps OutputForm.
        /// </summary>
        protected void NewOutputForm()
        {
            outputform = new OutputForm(dlmsOper);
            if (!string.IsNullOrEmpty(meter.metertype) && meter.metertype.Length > 5)
            {
                if (meter.metertype[5] == 'A')
                {
                    outputform = new ApusOutputForm(dlmsOper);
                }
            }
            SetForm(outputform);
        }

        /// <summary>
        /// Shows a status-bar message from any thread. Off the UI thread, Invoke marshals the call
        /// and waits for the UI thread to run it. On the UI thread it runs directly, and DoEvents
        /// lets the bar repaint while the caller keeps working.
        /// </summary>
        private void RecvSubFormMessage(string message)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(() =>
                {
                    ShowStatusMessage(message, en_state.en_normal); 
                }));
            }
            else
            {
                ShowStatusMessage(message, en_state.en_normal);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Dispatches a clicked node. The node is selected first, so handlers that read
        /// treeView1.SelectedNode see the clicked node. A null Tag converts to 0, which has no
        /// handler, so nothing runs.
        /// </summary>
        protected void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            treeView1.SelectedNode = e.Node ;
            int index = Convert.ToInt32(e.Node.Tag);
            // The cursor is restored in finally, so it returns to default even when a handler
            // throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                if (dicMethod != null)
                {
                    MethodEvent invokeMethod = null;
                    if (dicMethod.TryGetValue(index, out invokeMethod))
                    {
                        if (invokeMethod != null)
                            invokeMethod();
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Exceptions from a handler are caught here and shown in the status bar as errors
                // instead of escaping the click event.
                ShowStatusMessage(ex.Message, en_state.en_error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Number 46 applies to Amber meters only. After confirmation, it calls CaptureOnceAgain on
        /// the profile at this code.
        /// </summary>
        protected void CaptureEnergyLoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100630100FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.CaptureOnceAgain())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 45 applies to Amber meters only. It uses the same code as
        /// ResetPowerQualityLoadProfile, so both target one profile, one with CaptureOnceAgain and
        /// the other with Reset.
        /// </summary>
        protected void CapturePowerQualityLoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100630102FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.CaptureOnceAgain())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 44 applies to Amber meters only. It shares its code with
        /// CaptureDefinableLoadProfile but calls Reset instead.
        /// </summary>
        protected void ResetDefinableLoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "00015E1F06FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.Reset())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 43 applies to Amber meters only and calls CaptureOnceAgain on the
        /// definable-profile code.
        /// </summary>
        protected void CaptureDefinableLoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "00015E1F06FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.CaptureOnceAgain())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Numbers 35 to 42 pair up per channel. The capture and reset for one channel use the same
        /// code, the four channel codes differ only in their leading digits 0001 to 0004, and each
        /// method returns without asking when the meter is not Amber.
        /// </summary>
        protected void ResetMBus4LoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0004180300FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.Reset())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        protected void CaptureMBus4LoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0004180300FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.CaptureOnceAgain())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 40 resets the channel 3 profile with the code that CaptureMBus3LoadProfile also
        /// uses.
        /// </summary>
        protected void ResetMBus3LoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0003180300FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.Reset())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        protected void CaptureMBus3LoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0003180300FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.CaptureOnceAgain())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        protected void ResetMBus2LoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0002180300FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.Reset())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        protected void CaptureMBus2LoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0002180300FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.CaptureOnceAgain())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 36 resets the channel 1 profile with the code that CaptureMBus1LoadProfile also
        /// uses.
        /// </summary>
        protected void ResetMBus1LoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0001180300FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.Reset())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        protected void CaptureMBus1LoadProfile()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0001180300FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.CaptureOnceAgain())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 34 applies to Amber meters only. It calls Reset on the daily billing code that
        /// CaptureAmberDailyBillingData also uses.
        /// </summary>
        protected void ResetAmberDailyBillingData()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100630200FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.Reset())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        protected void CaptureAmberDailyBillingData()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber)
                return;
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100630200FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.CaptureOnceAgain())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 32: India, Amber and Mars meters open the event-log reset window and skip the
        /// confirmation here. Every other type confirms and then resets the profile at a fixed code
        /// directly.
        /// </summary>
        protected void ResetEventlog()
        {
            if (Global.metertype == EN_MeterType.Mt_India ||
                Global.metertype == EN_MeterType.Mt_Amber ||
                Global.metertype == EN_MeterType.Mt_Mars)
            {
                ShowResetEventLogForm();
                return;
            }
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100636200FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.Reset())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 31 chooses the code by meter type. DiB, TuNa, IvoryHK and DoryHK share one code,
        /// India has another, Amber and Mars share a third, and Tallenor's is written in dotted
        /// form. Any other type returns after the user has confirmed, without sending anything or
        /// showing a message.
        /// </summary>
        protected void CaptureMonthlyBillingData()
        {
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", "")) return;
            if( dlmsOper == null ) return;
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_DiB:
                case EN_MeterType.Mt_TuNa:
                case EN_MeterType.Mt_IvoryHK:
                case EN_MeterType.Mt_DoryHK:
                    dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100620101FF";
                    break;
                case EN_MeterType.Mt_India:
                    dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100620100FF";
                    break;
                case EN_MeterType.Mt_Amber:
                case EN_MeterType.Mt_Mars:
                    dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0000620100FF";
                    break;
				case EN_MeterType.Mt_Tallenor:
                     // OBISCode2Hex converts the dotted form into the same hex string form that
                     // the other cases assign directly.
                     dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = SmartSet.Common.Common.OBISCode2Hex("1.0.98.1.0.255");
                    break;
                default:
                    return;
            }
            if (dlmsOper.GetClassDLMS.classProfileGeneric.CaptureOnceAgain())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 27 calls Reset on a load profile chosen by meter type. The India branch and the
        /// Amber/Mars branch assign the same code.
        /// </summary>
        protected void ResetLoadProfile()
        {
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", ""))
            {
                return;
            }
            // Only the listed meter types set an OBIS code and call Reset. Other types return
            // without sending anything.
            if (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_IvoryHK || Global.metertype == EN_MeterType.Mt_DoryHK)
            {
                dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100630101FF";
            }
            else if (Global.metertype == EN_MeterType.Mt_India)
            {
                dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100630100FF";
            }
            else if (Global.metertype == EN_MeterType.Mt_Amber || Global.metertype == EN_MeterType.Mt_Mars)
            {
                dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100630100FF";
            }
            else
            {
                return;
            }
            if (dlmsOper.GetClassDLMS.classProfileGeneric.Reset())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 25 runs for every meter type and does not read the selected node. Its
        /// confirmation and result texts are fixed strings instead of the node label.
        /// </summary>
        protected void ResetPowerQualityLoadProfile()
        {
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + " Reset Power Quality Load Profile",
                "", ""))
            {
                return;
            }
            if( dlmsOper == null ) return;
            dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100630102FF";
            if (dlmsOper.GetClassDLMS.classProfileGeneric.Reset())
            {
                DialogForm.Msg("Reset Power Quality Load Profile" + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg("Reset Power Quality Load Profile" + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 23 calls Reset on the billing profile. DiB, IvoryHK, DoryHK and TuNa use one code
        /// and Amber uses another. Mars, India, Tallenor and any other type return after
        /// confirmation without sending anything.
        /// </summary>
        protected void ResetBillingData()
        {
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", ""))
            {
                return;
            }
            if( dlmsOper == null ) return;
            if (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_IvoryHK || Global.metertype == EN_MeterType.Mt_DoryHK)
            {
                dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100620101FF";
            }
            else if (Global.metertype == EN_MeterType.Mt_TuNa)
            {
                dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0100620101FF";
            }
            else if (Global.metertype == EN_MeterType.Mt_Amber)
            {
                dlmsOper.GetClassDLMS.classProfileGeneric.OBISCode = "0000620100FF";
            }
            else
            {
                return;
            }
            if (dlmsOper.GetClassDLMS.classProfileGeneric.Reset())
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
            }
            else
            {
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
            }
        }

        /// <summary>
        /// Number 22 picks a relay or switch window by meter type. India, Jade and CGI, and any
        /// type not listed, do nothing.
        /// </summary>
        protected void ShowRelayControlForm()
        {
            switch (Global.metertype)
            { 
                case EN_MeterType.Mt_DiB:
                case EN_MeterType.Mt_IvoryHK:
                case EN_MeterType.Mt_DoryHK:
                    ShowOutputForm();
                    break;
				case EN_MeterType.Mt_Amber:
                case EN_MeterType.Mt_Opal:
                    ShowAmberSwitchControlForm();
                    break;
                case EN_MeterType.Mt_TuNa:
                    ShowTunaOutputForm();
                    break;
                case EN_MeterType.Mt_India:
                case EN_MeterType.Mt_Jade:
                case EN_MeterType.Mt_CGI:
                    break;
                case EN_MeterType.Mt_Tallenor:
                    // Tallenor meters get the switch form only when they are single-phase. Other Tallenor
                    // meters only see a warning.
                    if (!meter.issp)
                    {
                        DialogForm.Msg("Waring,The meter must be a sigle phase meter for this function");
                        return;
                    }
                    ShowAmberSwitchControlForm();
                    break;
            }
        }

        private void ShowTunaOutputForm()
        {
            // TuNa shares the amberSwitchControlForm field with the Amber and Tallenor switch forms.
            // If one of those is already open, it is brought to the front instead of a TuNa form
            // being created.
            if (amberSwitchControlForm != null && !amberSwitchControlForm.IsDisposed)
            {
                amberSwitchControlForm.BringToFront();
                return;
            }
            NewTunaDisconnControlForm();
            base.ShowForm(amberSwitchControlForm );
        }

        /// <summary>
        /// TunaDisconnectControlForm is stored in the AmberSwitchControlForm field, so it must
        /// derive from that type.
        /// </summary>
        private void NewTunaDisconnControlForm()
        {
            amberSwitchControlForm = new TunaDisconnectControlForm(dlmsOper);
            SetForm(amberSwitchControlForm);
        }

        /// <summary>
        /// Tallenor factory reset, reached from ShowResetToFactorySettingForm. It reads attribute 2
        /// of the script table and executes script 1 only when that read produced a non-null
        /// Scripts list. A failed read, a null list and an exception each end in the failure
        /// message.
        /// </summary>
        private void ResetToFactorySetting()
        {
            if (treeView1.SelectedNode == null) return;
            if (!Global.GetAnswered("Security Check",
                "Are you sure to perform:" + "\r\n" + treeView1.SelectedNode.Text,
                "", ""))
                return;
            if( dlmsOper == null ) return;
            List<ScriptDescription> descriptions = null;
            // The script-table object is shared on the operator, so its code and attribute are set
            // just before Get.
            dlmsOper.GetClassDLMS.classScriptTable.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.10.0.0.255");
            dlmsOper.GetClassDLMS.classScriptTable.AttributeID = 2 ;
            try
            {
                if (dlmsOper.GetClassDLMS.classScriptTable.Get())
                {
                    descriptions = dlmsOper.GetClassDLMS.classScriptTable.Scripts;
                }
                if (descriptions != null)
                {
                    if (dlmsOper.GetClassDLMS.classScriptTable.ExcuteScript(1))
                    {
                        DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Succ); 
                    }
                    else
                    {
                        DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage) ; 
                    }
                }
                else
                {
                    DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage); 
                }
            }
            catch
            {
                // Exceptions from the script read or execution are shown here as a failure message
                // instead of reaching the click handler.
                DialogForm.Msg(treeView1.SelectedNode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage);
            }
        }

        protected void ShowResetToFactorySettingForm()
        {
            // Tallenor meters execute the factory-reset script directly. Other types open the script
            // form instead.
            if (Global.metertype == EN_MeterType.Mt_Tallenor)
            {
                ResetToFactorySetting();
                return;
            }
            if (meterResetToFactorySettingScriptForm != null && !meterResetToFactorySettingScriptForm.IsDisposed)
            {
                meterResetToFactorySettingScriptForm.BringToFront();
                return;
            }
            NewMeterResetToFactorySettingScriptForm();
            ShowForm(meterResetToFactorySettingScriptForm);
        }

        /// <summary>
        /// Builds the script window from the meter's factory-reset script class and sets its Title
        /// after SetForm. With no meter, nothing is built.
        /// </summary>
        protected void NewMeterResetToFactorySettingScriptForm()
        {
            if (meter != null)
            {
                meterResetToFactorySettingScriptForm = new DisconnScriptForm(meter.MeterResetToFactorySettingScriptClass, dlmsOper);
                SetForm(meterResetToFactorySettingScriptForm);
                meterResetToFactorySettingScriptForm.Title = "Meter reset to factory setting script";
            }
        }

        /// <summary>
        /// Number 51 opens the direct PDU window over the same operator, reusing it while it is
        /// open.
        /// </summary>
        protected void ShowPduMonitorForm()
        {
            if (directPduForm != null && !directPduForm.IsDisposed)
            {
                directPduForm.BringToFront();
                return;
            }
            NewPduMonitorForm();
            ShowForm(directPduForm);
        }

        protected void NewPduMonitorForm()
        {
            directPduForm = new DirectPduForm(dlmsOper);
            SetForm(directPduForm);


        }

        /// <summary>
        /// Number 50 opens the GPRS script window, titled with Const.S_GprsScriptTable.
        /// </summary>
        protected void ShowGPRSScriptForm()
        {
            if (gprsScriptForm != null && !gprsScriptForm.IsDisposed)
            {
                gprsScriptForm.BringToFront();
                return;
            }
            NewGprsScriptForm();
            ShowForm(gprsScriptForm);
        }

        protected void NewGprsScriptForm()
        {
            if (meter != null)
            {
                gprsScriptForm = new DisconnScriptForm(meter.GprsScriptClass, dlmsOper);
                SetForm(gprsScriptForm);
                gprsScriptForm.Title = Const.S_GprsScriptTable;
            }
            
        }

        /// <summary>
        /// Number 48 opens the M-Bus disconnector script window. Unlike the other script windows,
        /// it gets no Title here.
        /// </summary>
        protected void ShowMBusDisconnectorScriptForm()
        {
            if (mbusDisconnScriptForm != null && !mbusDisconnScriptForm.IsDisposed)
            {
                mbusDisconnScriptForm.BringToFront();
                return;
            }
            NewMbusDisconnScriptForm();
            ShowForm(mbusDisconnScriptForm);
        }

        protected void NewMbusDisconnScriptForm()
        {
            if (meter != null)
            {
                mbusDisconnScriptForm = new DisconnScriptForm(meter.MbusDisconnectorSriptClass, dlmsOper);
                SetForm(mbusDisconnScriptForm);
            }
        }

        /// <summary>
        /// Number 49 opens the disconnector script window.
        /// </summary>
        protected void ShowDisconnectorScriptForm()
        {
            if (disconnScriptForm != null && !disconnScriptForm.IsDisposed)
            {
                disconnScriptForm.BringToFront();
                return;
            }
            NewDisconnScriptForm();
            base.ShowForm(disconnScriptForm);
        }

        protected void NewDisconnScriptForm()
        {
            if (meter != null)
            {
                disconnScriptForm = new DisconnScriptForm(meter.DisconnectorSriptClass, dlmsOper);
                SetForm(disconnScriptForm);
                disconnScriptForm.Title = "Disconnector script";
            }
        }

        /// <summary>
        /// Number 47 opens one window for all four M-Bus channels, built from the meter's four
        /// channel classes in order 1 to 4.
        /// </summary>
        protected void ShowAmberMBusDisconnectForm()
        {
            if (amberMBusDisconnectForm != null && !amberMBusDisconnectForm.IsDisposed)
            {
                amberMBusDisconnectForm.BringToFront();
                return;
            }
            NewAmberMBusDisconnectForm();
            base.ShowForm(amberMBusDisconnectForm);
        }

        protected void NewAmberMBusDisconnectForm()
        {
            if (meter != null)
            {
                amberMBusDisconnectForm = new AmberMBusDisconnectForm(dlmsOper, meter.AmberMBusDisconnectClass_Ch1, meter.AmberMBusDisconnectClass_Ch2, meter.AmberMBusDisconnectClass_Ch3, meter.AmberMBusDisconnectClass_Ch4);
                SetForm(amberMBusDisconnectForm);
            }
            
        }

        /// <summary>
        /// Opens whichever switch window NewAmberSwitchForm builds for the current type. It is
        /// reached from ShowRelayControlForm for Amber, Opal and single-phase Tallenor meters.
        /// </summary>
        protected void ShowAmberSwitchControlForm()
        {
            if (amberSwitchControlForm != null && !amberSwitchControlForm.IsDisposed)
            {
                amberSwitchControlForm.BringToFront();
                return;
            }
            NewAmberSwitchForm();
            ShowForm(amberSwitchControlForm);
        }

        protected void NewAmberSwitchForm()
        {
            // Tallenor meters get their own disconnect form, stored in the same field as the Amber
            // switch form. Whichever form is open is the one that is reused.
            if (Global.metertype != EN_MeterType.Mt_Tallenor)
            {
                amberSwitchControlForm = new SmartSet.Forms.Commands.AmberSwitchControlForm(dlmsOper);
            }
            else
            {
                amberSwitchControlForm = new SmartSet.Forms.Tallenor.TallenorDisconnectControlForm(dlmsOper);
            }
            
            SetForm(amberSwitchControlForm);

        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not from a
            // finalizer, and the base Dispose runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterAllForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.sl_meter = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_midd = new System.Windows.Forms.ToolStripStatusLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            this.treeView1.Size = new System.Drawing.Size(202, 478);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Size = new System.Drawing.Size(842, 508);
            this.splitContainer1.SplitterDistance = 206;
            // 
            // pnl_Log
            // 
            this.pnl_Log.Location = new System.Drawing.Point(0, 512);
            this.pnl_Log.Size = new System.Drawing.Size(842, 52);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "local.bmp");
            this.imageList1.Images.SetKeyName(1, "meter.bmp");
            this.imageList1.Images.SetKeyName(2, "fold.bmp");
            this.imageList1.Images.SetKeyName(3, "foldopen.bmp");
            this.imageList1.Images.SetKeyName(4, "conn.ico");
            // 
            // sl_meter
            // 
            this.sl_meter.Name = "sl_meter";
            this.sl_meter.Size = new System.Drawing.Size(0, 17);
            this.sl_meter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sl_midd
            // 
            this.sl_midd.BackColor = System.Drawing.SystemColors.Control;
            this.sl_midd.Name = "sl_midd";
            this.sl_midd.Size = new System.Drawing.Size(718, 17);
            this.sl_midd.Spring = true;
            this.sl_midd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(134, 274);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(350, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please click tree node on the left to execute the command.";
            // 
            // MeterAllForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 586);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MeterAllForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Commands";
            this.Load += new System.EventHandler(this.MeterForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer container that owns imageList1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds images keyed 0 to 4, and FillTreeNode uses indices 2 and 3 for tree nodes.
        /// </summary>
        private ImageList imageList1;
        /// <summary>
        /// Status label that receives the meter serial on load.
        /// </summary>
        private ToolStripStatusLabel sl_meter;
        private ToolStripStatusLabel sl_midd;
        /// <summary>
        /// Hint in the right panel telling the user to click a tree node.
        /// </summary>
        private Label label1;

        #endregion
    }
}

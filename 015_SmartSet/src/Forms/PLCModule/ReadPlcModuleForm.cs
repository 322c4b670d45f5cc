/*
 * A container window whose left tree lists the PLC module pages named in the "ReadPLCModule"
 * section of the tree configuration. Each tree node carries an integer key. Selecting a node looks
 * that key up in the base's method table, which InitMethodList fills with keys 1 to 3. Each method
 * either brings its cached child page forward or creates it and shows it. The child pages share
 * this form's DLMS operator and meter.
 */
using BLL;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.PLCModule
{
    public partial class ReadPlcModuleForm : ContainForm
    {
        /// <summary>
        /// Each child page is cached here and reused until it is disposed, after which the next
        /// selection creates a new one.
        /// </summary>
        private SetRegisterTabForm softwareVersionForm = null;
        private PlcBasicStatusForm plcBasicStatusForm = null;
        private ReadRegForm readRegForm = null;
        // The module and the tree file are the base's.
        private MeterClass g_meter { get { return meter; } }
        private XMLConfig g_xmlconfig { get { return treeConfig; } }

        public ReadPlcModuleForm()
        {
            InitializeComponent();
        }
        public ReadPlcModuleForm(MeterClass meter, DLMSOperator dlms, XMLConfig xmlConfig) : base(meter, dlms, xmlConfig)
        {
            InitializeComponent();
        }

        private void ReadPlcModuleForm_Load(object sender, EventArgs e)
        {
            FillTreeView();
            // Runs after FillTreeView so that it sees the nodes just added.
            SaveOriginalTreeNodes();
        }

        private void FillTreeView()
        {
            treeView1.Nodes.Clear();
            List<ConfigurationNode> nodes = Global.ReadConfigurationNodes("ReadPLCModule", g_xmlconfig);
            if (nodes != null)
            {
                foreach (ConfigurationNode node in nodes)
                {
                    TreeNode tn = new TreeNode(node.Name);
                    // The configured value becomes the tag, which AfterSelect converts to the
                    // integer key of the method table.
                    tn.Tag = node.Value;
                    // Image 2 is used for a node normally and image 3 when it is selected.
                    tn.ImageIndex = 2;
                    tn.SelectedImageIndex = 3;
                    treeView1.Nodes.Add(tn);
                }
                treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Keys must match the tag values in the configuration: 1 for firmware version, 2 for basic
        /// status, 3 for register reading.
        /// </summary>
        protected override void InitMethodList()
        {
            if (dic != null)
            {
                dic.Add(1, new MethodEvent(ShowSoftwareVersionForm));
                dic.Add(2, new MethodEvent(ShowBasicStatus));

                dic.Add(3, new MethodEvent(ShowReadRegisterForm));
            }
        }

        private void ShowReadRegisterForm()
        {
            if (readRegForm != null && !readRegForm.IsDisposed)
            {
                BringToFront(readRegForm);
            }
            else
            {
                NewReadRegForm();
                ShowForm(readRegForm);
            }
        }

        private void NewReadRegForm()
        {
            if (g_meter != null)
            {
                // The second argument is 0 when the meter's issp flag is set and 1 otherwise.
                readRegForm = new ReadRegForm(dlmsOper, g_meter.issp ? 0 : 1);
                SetForm(readRegForm);
            }
        }

        private void ShowSoftwareVersionForm()
        {
            if (softwareVersionForm != null && !softwareVersionForm.IsDisposed)
            {
                BringToFront(softwareVersionForm);
            }
            else
            {
                NewSoftwareVersionForm();
                ShowForm(softwareVersionForm);
            }
        }
        private void NewSoftwareVersionForm()
        {
            if (g_meter != null)
            {
                // A single fixed data item labelled "Firmware version", with its address, the two
                // integers, an undefined register type and "--" passed as given.
                softwareVersionForm = new SetRegisterTabForm(dlmsOper, new DataItem("Firmware version", "1.0.0.2.0.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--"));
                SetForm(softwareVersionForm);
            }
        }

        private void ShowBasicStatus()
        {
            if (plcBasicStatusForm != null && !plcBasicStatusForm.IsDisposed)
            {
                BringToFront(plcBasicStatusForm);
            }
            else
            {
                NewPlcBasicStatusForm();
                ShowForm(plcBasicStatusForm);
            }
        }

        private void NewPlcBasicStatusForm()
        {
            if (g_meter != null)
            {
                plcBasicStatusForm = new PlcBasicStatusForm(dlmsOper, g_meter);
                SetForm(plcBasicStatusForm);
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A null tag converts to 0, and no method is registered for 0, so such a node does
            // nothing.
            int tag = Convert.ToInt32(e.Node.Tag);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (dic != null)
                {
                    MethodEvent method = null;
                    // Unknown keys and null entries are ignored without any message.
                    if(dic.TryGetValue(tag,out method))
                    {
                        if(method!=null)
                        {
                            method();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusMessage(ex.Message, en_state.en_error);
            }
            finally
            {
                // The wait cursor is reset in finally, so it is restored even when the page method
                // throws.
                this.Cursor = Cursors.Default;
            }
        }
    }
}

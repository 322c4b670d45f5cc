/*
 * Hosts the PLC module configuration pages in a tree whose entries are read from the SetPLCModule
 * configuration section. Selecting a node runs the handler registered under that node's numeric
 * Tag. Each handler shows one child form: it reuses the open instance while it is not disposed,
 * and otherwise builds a new one, registers it with SetForm and shows it through ShowForm. Most
 * child forms are built from settings objects of the base's meter, exposed as meterObjects, and
 * all of them share the base's DLMS operator. The configuration Values must match InitMethodList's
 * keys 1 to 7.
 */
using System.Collections.Generic;
using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Configure.DiB;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using Melsazo.DLMS;

namespace SmartSet.Forms.PLCModule
{
    /// <summary>
    /// GUI : PLC module configuration
    /// CLASS : Software serial number
    /// CLASS : IEC_HDLC setup
    /// CLASS : S-FSK physical layer and MAC setup
    /// CLASS : M-bus client setup
    /// CLASS : IHD pairing
    /// CLASS : Upgrade firmware
    /// CLASS : Communication type
    /// </summary>
    public class SetPLCModuleForm : ContainForm
    {
        /// <summary>
        /// Each page has one cached instance, and a field is replaced only when its form is null or
        /// disposed.
        /// </summary>
        SoftwareSerialNOForm softwareSerialNOForm;
        IecHdlcForm iecHdlcForm;
        S_FSKPhyMACSetupForm pLCRelatedForm;
        MBusClientSetupForm mBusClientSetupForm;
        IHDPairingForm iHDPairingForm;
        UpdateFirmwareForm UpgradeFirmwareForm;
        LayOutForm CommunicationTypeForm;
        // The module is the base's meter.
        private MeterClass meterObjects { get { return meter; } }
        private System.ComponentModel.IContainer components;

        public SetPLCModuleForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The base gets the meter, DLMS operator and tree configuration first. Only this
        /// constructor sets showType to ST_Set; the parameterless one leaves it unchanged.
        /// </summary>
        public SetPLCModuleForm(MeterClass _meter, DLMSOperator _dlmsoper, XMLConfig _treeconfig)
            : base(_meter, _dlmsoper, _treeconfig)
        {
            InitializeComponent();
            showType = EN_ShowType.ST_Set;
        }

        private void SetPLCModuleForm_Load(object sender, System.EventArgs e)
        {

            // Nodes are saved right after filling, so the saved set is the full configured tree.
            FillTreeView();
            SaveOriginalTreeNodes();
        }

        private void FillTreeView()
        {
            treeView1.Nodes.Clear();
            // A null result from the SetPLCModule section leaves the tree empty.
            List<ConfigurationNode> lstConfigurationNodes = Global.ReadConfigurationNodes("SetPLCModule", treeConfig);
            if (lstConfigurationNodes != null)
            {
                foreach (ConfigurationNode config in lstConfigurationNodes)
                {
                    System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(config.Name);
                    // Tag holds the configuration Value, which is converted to the methodevents
                    // key on selection. A node opens a page only if its Value is an integer string
                    // from 1 to 7.
                    node.Tag = config.Value;
                    node.ImageIndex = 2;
                    node.SelectedImageIndex = 3;
                    treeView1.Nodes.Add(node);
                }
                treeView1.ExpandAll();
            }
        }

        // Initialize method list
        protected override void InitMethodList()
        {
            // Registers the seven page handlers under the keys that the tree's node Tags use.
            if (methodevents != null)
            {
                methodevents.Add(1, new MethodEvent(ShowSoftwareSerialNumberForm));
                methodevents.Add(2, new MethodEvent(ShowIecHdlcSetupForm));
                methodevents.Add(3, new MethodEvent(ShowPlcRelatedForm));
                methodevents.Add(4, new MethodEvent(ShowMBusClientSetupForm));
                methodevents.Add(5, new MethodEvent(ShowIHDPairingForm));
                methodevents.Add(6, new MethodEvent(ShowUpgradeFirmwareForm));
                methodevents.Add(7, new MethodEvent(ShowCommunicationTypeForm));
            }
        }

        private void ShowCommunicationTypeForm()
        {

            // Unlike the other pages, this one has no separate New helper; creation, registration
            // and showing happen inline.
            if (CommunicationTypeForm != null && !CommunicationTypeForm.IsDisposed)
            {
                CommunicationTypeForm.BringToFront();

            }
            else
            {
                // The page is built as a single enumerated data item, so the generic LayOutForm
                // presents it as a choice between 0 (PLC) and 1 (RS485). It does not depend on
                // meterObjects.
                CommonListClass cmnlist = new CommonListClass();
                cmnlist.dataItemList = new List<DataItem>();
                DataItem d = new DataItem("Communication Type (0 - PLC, 1 - RS485)", "1.0.1.2.0.255", 1, 2, RegisterType.Undefined, "");
                d.lstEnumInfo = new List<KeyValuePair<int, string>>();
                d.lstEnumInfo.Add(new KeyValuePair<int, string>(0, "0 - PLC"));
                d.lstEnumInfo.Add(new KeyValuePair<int, string>(1, "1 - RS485"));
                cmnlist.dataItemList.Add(d);
                CommunicationTypeForm = new LayOutForm(cmnlist, dlmsOper);
                SetForm(CommunicationTypeForm);
                ShowForm(CommunicationTypeForm);
            }
        }



        protected void ShowUpgradeFirmwareForm()
        {
            // This uses the same reuse-or-create pattern as the other pages, with creation split
            // into NewUpgradeFirmwareForm.
            if (UpgradeFirmwareForm != null && !UpgradeFirmwareForm.IsDisposed)
            {
                UpgradeFirmwareForm.BringToFront();
            }
            else
            {
                NewUpgradeFirmwareForm();
                ShowForm(UpgradeFirmwareForm);
            }
        }

        protected void NewUpgradeFirmwareForm()
        {
            // Passes the whole meter object rather than one of its settings classes, and does not
            // test meterObjects for null first.
            UpgradeFirmwareForm = new UpdateFirmwareForm(dlmsOper, meterObjects);
            SetForm(UpgradeFirmwareForm);
        }

        private void ShowIHDPairingForm()
        {

            if (iHDPairingForm != null && !iHDPairingForm.IsDisposed)
            {
                iHDPairingForm.BringToFront();
            }
            else
            {
                NewIHDPairingForm();
                ShowForm(iHDPairingForm);
            }
        }
        private void NewIHDPairingForm()
        {
            // IHD pairing needs no meter settings object; its single data item is fixed here, so
            // the page can be built even when meterObjects is null.
            iHDPairingForm = new IHDPairingForm(new DataItem("IHD Pairing", "1.0.96.1.0.255", 3, 2, RegisterType.VisibleString, "--"), dlmsOper);
            SetForm(iHDPairingForm);
        }

        protected void ShowMBusClientSetupForm()
        {
            if (mBusClientSetupForm != null && !mBusClientSetupForm.IsDisposed)
            {
                mBusClientSetupForm.BringToFront();
            }
            else
            {
                NewMBusClientSetupForm();
                ShowForm(mBusClientSetupForm);
            }
        }

        protected void NewMBusClientSetupForm()
        {
            if (meterObjects != null)
            {
                // Builds the DiB M-Bus page from the meter's four channel setup objects, Ch1 to
                // Ch4.
                mBusClientSetupForm = new DiBMBusClientSetupForm(dlmsOper, meterObjects.MBusClientSetupClass_Ch1, meterObjects.MBusClientSetupClass_Ch2, meterObjects.MBusClientSetupClass_Ch3, meterObjects.MBusClientSetupClass_Ch4);
                SetForm(mBusClientSetupForm);
            }
        }

        protected void ShowPlcRelatedForm()
        {
            if (pLCRelatedForm != null && !pLCRelatedForm.IsDisposed)
            {
                pLCRelatedForm.BringToFront();
            }
            else
            {
                NewPLCRelatedForm();
                ShowForm(pLCRelatedForm);
            }
        }

        protected void NewPLCRelatedForm()
        {
            if (meterObjects != null)
            {
                // The S-FSK page takes six related setup objects from the meter, covering the PHY
                // and MAC layers, the LLC setup and the reporting system list.
                pLCRelatedForm = new S_FSKPhyMACSetupForm(
                    dlmsOper,
                    meterObjects.S_FSKPhyMACSetupClass,
                      meterObjects.S_FSKMACCountersClass,
                       meterObjects.S_FSKActiveInitiatorClass,
                        meterObjects.S_FSKMACSynchronizationTimeoutsClass,
                         meterObjects.IEC61334_4_32LLCSetupClass,
                          meterObjects.S_FSKReportingSystemListClass
                    );
                SetForm(pLCRelatedForm);
            }
        }

        /// <summary>
        /// 显示
        /// </summary>
        protected void ShowIecHdlcSetupForm()
        {
            if (iecHdlcForm != null && !iecHdlcForm.IsDisposed)
            {
                iecHdlcForm.BringToFront();
            }
            else
            {
                NewIecHdlcForm();
                ShowForm(iecHdlcForm);
            }
        }

        protected void NewIecHdlcForm()
        {
            if (meterObjects != null)
            {
                // The DiB variant of the HDLC setup page is stored in the IecHdlcForm-typed field.
                iecHdlcForm = new DiBIECHDLCSetupForm(meterObjects.IecHdlcSetupClass, dlmsOper);
                SetForm(iecHdlcForm);
            }
        }

        /// <summary>
        /// 显示
        /// </summary>
        private void ShowSoftwareSerialNumberForm()
        {
            if (softwareSerialNOForm != null && !softwareSerialNOForm.IsDisposed)
            {
                // Uses the container's BringToFront overload with the form, where the other pages
                // call the form's own BringToFront.
                BringToFront(softwareSerialNOForm);
            }
            else
            {
                NewSoftwareSerialNOForm();
                ShowForm(softwareSerialNOForm);
            }
        }

        private void NewSoftwareSerialNOForm()
        {
            if (meterObjects != null)
            {
                softwareSerialNOForm = new SoftwareSerialNOForm(dlmsOper, meterObjects);
                SetForm(softwareSerialNOForm);
            }
        }


        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Tag is converted before the try block, so an exception from a non-numeric Tag is not
            // routed to ShowStatusMessage.
            int methodId = System.Convert.ToInt32(e.Node.Tag);
            // The wait cursor covers the whole handler, and finally restores it even if building
            // or showing a page throws.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (methodevents != null)
                {
                    MethodEvent method = null;
                    // An unknown key or a null handler is ignored, so nodes with unmapped Tags do
                    // nothing.
                    if (methodevents.TryGetValue(methodId, out method) && method != null)
                    {
                        method();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions while opening a page are reported through ShowStatusMessage as errors
                // instead of propagating out of the event handler.
                ShowStatusMessage(ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases components only on an explicit Dispose call, then lets the base release its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // SetPLCModuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(842, 586);
            this.Name = "SetPLCModuleForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PLC module configuration";
            this.Load += new System.EventHandler(this.SetPLCModuleForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}

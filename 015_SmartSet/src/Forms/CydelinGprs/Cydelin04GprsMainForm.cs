/*
 * Main window for one GPRS meter variant, built on MainFormGPRS by overriding its hooks. The
 * factory overrides make the base form work with Tuna meter objects, meter forms, HHU forms and a
 * Cydelin04 front device, while other overrides hide unsupported menus and set which buttons are
 * enabled from the selected device, the communication type and the server state. The constructor
 * appends an "Import meter key" item to the Options menu. The Load handler, which
 * InitializeComponent wires up, inserts a batch-read toolbar button that Toolbtnconfig later
 * enables or disables. Offline devices on non-Ethernet links are woken through a SIM number looked
 * up by device number before connecting.
 */
using SmartSet.Forms.Cydelin04Gprs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SmartSet.Common;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.EditForm;
using SmartSet.Forms.TUNA;
using SmartSet.Properties;
using SmartSet.XML;
using SmartSet.Common.Forms;
using Melsazo.DLMS;
using SmartSet.UserOriented.Tuna;

namespace SmartSet.Forms.CydelinGprs
{
    public class Cydelin04GprsMainForm : MainFormGPRS
    {
        /// <summary>
        /// Stays null until the Load handler creates it, so code that touches it has to check for
        /// null first.
        /// </summary>
        private ToolStripButton ReadInBatchButton;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_ImportMeterKey = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsmi_ReadOneByOne = new System.Windows.Forms.ToolStripMenuItem();
        /// <summary>
        /// The one modeless batch-read window; the click handler reuses it until it is disposed.
        /// </summary>
        private ReadAllMetersForm readAllMetersForm;
        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Cydelin04GprsMainForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent and adds the item at the end of the Options
            // drop-down.
            AddImportMeterKeyItem();
        }

        private void AddImportMeterKeyItem()
        {
            this.tsmi_ImportMeterKey.Name = "importMeterKeyToolStripMenuItem";
            this.tsmi_ImportMeterKey.Size = new System.Drawing.Size(145, 22);
            this.tsmi_ImportMeterKey.Text = "&Import meter key";
            this.tsmi_ImportMeterKey.Click += new System.EventHandler(this.tsmi_ImportMeterKey_Click);
            this.MenuItem_Options.DropDownItems.Add(this.tsmi_ImportMeterKey);
        }

        /// <summary>
        /// Opens the import dialog modally; its result is not checked.
        /// </summary>
        private void tsmi_ImportMeterKey_Click(Object sender, EventArgs e)
        {
            ImportMeterKey importForm = new ImportMeterKey();
            importForm.ShowDialog();
        }
        /// <summary>
        /// Factory hook: wherever this form needs a meter object it gets a TunaMeterClass built
        /// from appconfig, including in NewMeterAndItem and the Load handler.
        /// </summary>
        protected override MeterClass GetMeterClass()
        {
            return new TunaMeterClass(appconfig);
        }

        protected override DownloadReadToHHUForm GetConfigureHHUForm()
        {
            return new TunaConfigHHUForm(appconfig, pcconfigmanager, dataexchange);
        }

        /// <summary>
        /// Hides features this variant does not offer. The DCU context-menu items are removed from
        /// their strips rather than hidden, so they cannot be shown again by setting Visible. The
        /// import meter key item added in the constructor is hidden too when this hook runs.
        /// </summary>
        protected override void CommandFuncVisible()
        {
            this.Menu_ReadConfiguration.Visible = false;
            this.Menu_Command.Visible = false;
            this.toolbtn_command.Visible = false;
            this.MenuItem_OpenFile.Visible = false;
            this.tsmi_BatchSetting.Visible = false;
            this.Menu_sep3.Visible = false;
            this.SubMenu_MeterPs.Visible = false;
            this.SubMenu_DefaultKey.Visible = false;
            this.tsmi_SetDcuKey_ToDCU.Visible = false;
            this.tsmi_SetMeterKey_ToMeter.Visible = false;
            this.Menu_Config.Visible = false;
            this.Menu_ReadConfiguration.Visible = false;
            this.toolbtn_NewDcu.Visible = false;
            this.toolbtn_EditDcu.Visible = false;
            this.toolbtn_DelDcu.Visible = false;
            this.cms_NewDevice.Items.Remove(this.tsmi_NewDcuII);
            this.cms_Concentrator.Items.Remove(this.tsmi_NewDcuOnDcu);
            this.cms_Concentrator.Items.Remove(this.tsmi_EditDcu);
            this.cms_Concentrator.Items.Remove(this.tsmi_DelDcu);
            this.cms_NewAreaDcu.Items.Remove(this.tsmi_NewDcuIII);
            this.SubMenu_CollectHHU.Visible = false;
            this.tsmi_ImportMeterKey.Visible = false;
        }

        /// <summary>
        /// Of the DCU-related toolbar buttons, only GetDevices is left visible.
        /// </summary>
        protected override void InitToolStrip()
        {
            this.toolbtn_default.Visible = false;
            this.toolbtn_GetDevices.Visible = true;
            this.toolbtn_NewDcu.Visible = false;
            this.toolbtn_EditDcu.Visible = false;
            this.toolbtn_DelDcu.Visible = false;
            this.toolsep_EditDcu.Visible = false;
        }

        protected override void Toolbtnconfig()
        {
            // Requires GPRS mode, the tree root selected and the server connected; for example,
            // Ethernet mode, or GPRS with the server down, leaves it disabled.
            this.toolbtn_GetDevices.Enabled = (((Global.commType == EN_CommType.ct_GPRS) && this.selRoot) && this.connectServer);
            this.ConfigToolBtnEnable();
            // A concentrator counts as eligible for commands, as does direct meter mode,
            // provided the device is connected.
            this.toolbtn_command.Enabled = (((this.selDevice != null) && (this.selDevice.connected == ConnectResult.ConnectOk)) && ((this.selDevice.DeviceType == EN_DeviceType.dt_Concentrator) || (Global.connectType == EN_ConnectType.ct_Meter)));
            // Connect is offered for a selected device that is not yet connected, or for the root
            // while the GPRS server is disconnected; disconnect below is the mirror image.
            this.toolbtn_conn.Enabled = ((this.selDevice != null) && (this.selDevice.connected != ConnectResult.ConnectOk)) || ((this.selRoot && !this.connectServer) && (Global.commType == EN_CommType.ct_GPRS));
            this.toolbtn_disconn.Enabled = ((this.selDevice != null) && (this.selDevice.connected == ConnectResult.ConnectOk)) || ((this.selRoot && this.connectServer) && (Global.commType == EN_CommType.ct_GPRS));
            this.ReadToolBtnEnable();
            this.toolbtn_DcuTest.Enabled = ((this.selDevice != null) && (this.selDevice.DeviceType == EN_DeviceType.dt_Concentrator));
            // The meter password submenu is only updated while the Options menu is visible.
            if (this.MenuItem_Options.Visible)
            {
                this.SubMenu_MeterPs.Enabled = (this.selDevice != null) && (this.selDevice.connected == ConnectResult.ConnectOk);
            }

            this.EditToolBtnEnable();
            // Batch reading is off for Ethernet and on for every other type; the null checks cover
            // calls made before Load creates the button.
            if (Global.commType == EN_CommType.ct_Ethernet)
            {
                if (ReadInBatchButton != null)
                {
                    ReadInBatchButton.Enabled = false;
                }
            }
            else
            {
                if (ReadInBatchButton != null)
                {
                    ReadInBatchButton.Enabled = true;
                }
            }

            
        }
        protected override void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Compares the exact runtime type name, so only a plain ListView counts here; a
            // subclass of ListView has a different name and falls to the else branch.
            if (this.cms_ListView.SourceControl.GetType().Name.Equals("ListView"))
            {
                this.Menu_Conn.Enabled = (this.selDevice != null) && (this.selDevice.connected != ConnectResult.ConnectOk);
                this.Menu_Disconn.Enabled = (this.selDevice != null) && (this.selDevice.connected == ConnectResult.ConnectOk);
                // The read-settings entry only appears in direct meter mode.
                this.Menu_readsetting.Visible = Global.connectType == EN_ConnectType.ct_Meter;
                this.Menu_ReadConfiguration.Visible = false;
                this.Menu_Read.Enabled = (this.selDevice != null) && (this.selDevice.connected == ConnectResult.ConnectOk);
                this.Menu_Config.Enabled = (this.selDevice != null) && (this.selDevice.connected == ConnectResult.ConnectOk);
                this.Menu_Command.Enabled = ((this.selDevice != null) && (this.selDevice.connected == ConnectResult.ConnectOk)) && ((this.selDevice.DeviceType == EN_DeviceType.dt_Concentrator) || (Global.connectType == EN_ConnectType.ct_Meter));

                // Batch setting needs a selected device and meter mode, but not a live connection.
                this.tsmi_BatchSetting.Enabled = ((this.selDevice != null) && (Global.connectType == EN_ConnectType.ct_Meter));
            }
            else
            {
                // Opened from any other control: reading is disabled and config and command are
                // hidden.
                this.Menu_Read.Enabled = false;
                this.Menu_Config.Visible = false;
                this.Menu_Command.Visible = false;
            }
        }

        /// <summary>
        /// Asks for confirmation, then reads every setting of the current item's device, with
        /// progress and state sent to this form's status handlers.
        /// </summary>
        protected override void Menu_readsetting_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, "Are you sure to read all items?", "Yes", "No"))
            {
                return;
            }
            if ((this.CurrentItem != null) && (this.CurrentItem.Tag != null))
            {
                // Items showing image 5 skip the connection attempt because of the &&
                // short-circuit; any other item must connect successfully first.
                if ((this.CurrentItem.ImageIndex != 5) && (this.Connectmeter(this.CurrentItem, "") != ConnectResult.ConnectOk))
                {
                    DialogForm.Msg(Const.S_ConnFail);
                }
                else
                {
                    // UI is locked while reading. The finally block restores the cursor,
                    // re-enables the controls and resets progress to 0 even when ReadSetting
                    // throws.
                    this.Cursor = Cursors.WaitCursor;
                    this.SetControlEnable(false);
                    try
                    {
                        if (this.CurrentItem.Tag != null)
                        {
                            ((DeviceClass)this.CurrentItem.Tag).onDelegateProgress = new DelegateProgress(this.RecvSubFormProgress);
                            ((DeviceClass)this.CurrentItem.Tag).onDelegateRecState = new DelegateRecvState(this.RecvSubFormMessageState);
                            ((DeviceClass)this.CurrentItem.Tag).ReadSetting(this.dlmsOper, this.pcconfigmanager);
                        }
                    }
                    catch (Exception exception)
                    {
                        // Errors are shown as an error state instead of being thrown.
                        this.RecvSubFormMessageState(exception.Message, en_state.en_error);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        this.SetControlEnable(true);
                        this.RecvSubFormProgress(0);
                    }
                }
            }
        }
        /// <summary>
        /// Meter edit dialogs opened by the base form and by NewMeterAndItem are TunaMeterForm
        /// instances.
        /// </summary>
        protected override MeterForm GetMeterForm(XMLConfig xmlconfig, XmlNode xmlnode)
        {
            return new TunaMeterForm(xmlconfig, xmlnode);
        }

         /// <summary>
         /// Empty override: no meter-number check runs for this form.
         /// </summary>
         protected override void CheckMeterNo(ListViewItem item)
         {

         }
        private ListViewItem FindItem(string serialInMeter)
        {
            Hashtable tables = new Hashtable();
            foreach (ListViewItem item in this.listView1.Items)
            {
               string serialNo = item.SubItems[1].Text.TrimStart(new char[] { '0' });
                if (!string.IsNullOrEmpty(item.SubItems[1].Text) && !tables.ContainsKey(serialNo))
                {
                    tables.Add(serialNo, item);
                }
            }
            return (ListViewItem)tables[serialInMeter.TrimStart(new char[] { '0' })];
        }
        /// <summary>
        /// Opens a meter dialog pre-filled with the given serial and, on OK, records the meter both
        /// in the XML config and in the list view. Returns the new list item, or null when there is
        /// no current node or config, the dialog is cancelled, or the node's tag is null.
        /// </summary>
        protected ListViewItem NewMeterAndItem(string serialInMeter)
        {
            if ((this.CurrentNode != null) && (base.xmlconfig != null))
            {
                MeterForm meterForm = this.GetMeterForm(base.xmlconfig, null);
                MeterClass meter = this.GetMeterClass();
                meter.SerialInMeter = serialInMeter;
                // Status callbacks are attached before the dialog opens, so messages raised while
                // the dialog is open reach this form.
                meter.onDelegateRec = new DelegateRecv(this.RecvSubFormMessage);
                meter.onDelegateRecState = new DelegateRecvState(this.RecvSubFormMessageState);
                meterForm.Meter = meter;
                meterForm.Dlmsoper = this.dlmsOper;
                meterForm.OnConnMeter = new DelegateConnectMeter(RecvConnMeter);
                if (meterForm.ShowDialog() == DialogResult.OK)
                {
                    string meterName = meterForm.MeterName;
                    string meterSerialNumber = meterForm.MeterSerialNumber;
                    string lowerAddress = meterForm.LowerAddress;
                    string upperAddress = meterForm.UpperAddress;
                    // The current tree node's Tag must hold an XmlNode; the explicit cast throws
                    // for any other type.
                    XmlNode node = (XmlNode)this.CurrentNode.Tag;
                    if (node != null)
                    {
                        // A Meter element with name, serialno, LowerAddr and UpperAddr children is
                        // appended under that node, and the same four values are then copied onto
                        // the meter object.
                        XmlNode item = base.xmlconfig.NewNode(node, "Meter");
                        XmlNode node3 = base.xmlconfig.NewNode(item, "name");
                        base.xmlconfig.WriteString(node3, meterName);
                        XmlNode node4 = base.xmlconfig.NewNode(item, "serialno");
                        base.xmlconfig.WriteString(node4, meterSerialNumber);
                        XmlNode node5 = base.xmlconfig.NewNode(item, "LowerAddr");
                        base.xmlconfig.WriteString(node5, lowerAddress);
                        XmlNode node6 = base.xmlconfig.NewNode(item, "UpperAddr");
                        base.xmlconfig.WriteString(node6, upperAddress);
                        if (meter != null)
                        {
                            meter.name = meterName;
                            meter.serialno = meterSerialNumber;
                            meter.LowerAddr = lowerAddress;
                            meter.UpperAddr = upperAddress;

                            ListViewItem item2 = new ListViewItem();
                            // ListObject ties the list item to both its XML node and its meter
                            // object.
                            ListObject listObject = new ListObject();
                            listObject.node = item;
                            listObject.meter = meter;
                            item2.ImageIndex = 1;
                            item2.Tag = listObject;
                            this.listView1.Items.Add(item2);
                            this.SetListItem(item2);
                            // Shows the new total, e.g. "7" after adding a seventh item.
                            this.ShowMeterCount(this.listView1.Items.Count.ToString());
                            return item2;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// The front device created here is the one the batch-read window and new-meter handler
        /// use.
        /// </summary>
        protected override void NewFrontDeviceInstance()
        {
            frontDevice = new FrontDeviceForCydelin04(this.appconfig);
        }
        /// <summary>
        /// Empty override: no meter-number sync for this form.
        /// </summary>
        protected override void SynMeterno(ListViewItem item)
        {

        }
        private void CydelinGprsMainForm_Load(object sender, EventArgs e)
        {
            // Both XML definitions are loaded using a fresh Tuna meter object each.
            XML.SmartOctopusT3XML.LoadXml(GetMeterClass());
            XML.SmartOctopusXML.LoadXml(GetMeterClass());
            // Users above level 2 who start in GPRS module mode are switched to direct meter mode.
            if (Global.userman.UserLevel > 2 && Global.connectType== EN_ConnectType.ct_GPRSModule)
            {
                Global.connectType = EN_ConnectType.ct_Meter;
            }
            // Places a separator and the batch button right after the read-all button; with
            // read-all at index 4 they land at 5 and 6. If read-all is missing, IndexOf gives -1
            // and both go to the front.
            int index = toolStrip1.Items.IndexOf(toolbtn_readall);
            ReadInBatchButton = new System.Windows.Forms.ToolStripButton();
            ReadInBatchButton.Size = new System.Drawing.Size(36, 36);
            ReadInBatchButton.ImageTransparentColor = System.Drawing.Color.White;
            // White areas of the bitmap are drawn as transparent.
            ReadInBatchButton.Image = Resources.Batch.ToBitmap();
            ReadInBatchButton.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            ReadInBatchButton.ToolTipText = "Read data in batch";
            ReadInBatchButton.Click += new System.EventHandler(this.ReadInBatchButton_Click);
            toolStrip1.Items.Insert(index + 1, new ToolStripSeparator());
            toolStrip1.Items.Insert(index + 2, ReadInBatchButton);

            // Starting state matches the rule Toolbtnconfig applies later: off for Ethernet, on
            // for all other types.
            if (Global.commType == EN_CommType.ct_Ethernet)
            {
                ReadInBatchButton.Enabled = false;
            }
            else
            {
                ReadInBatchButton.Enabled = true;
            }
        }

        /// <summary>
        /// Brings the existing batch window forward if it is still alive; otherwise creates a new
        /// one, centred on screen, from the current front device and connection objects.
        /// </summary>
        private void ReadInBatchButton_Click(object sender, EventArgs e)
        {
            if (readAllMetersForm!=null && !readAllMetersForm.IsDisposed)
            {
                readAllMetersForm.Show();
                readAllMetersForm.BringToFront();
            }
            else
            {
                readAllMetersForm = new ReadAllMetersForm(frontDevice, dlmsOper, appconfig, pcconfigmanager);
                readAllMetersForm.StartPosition = FormStartPosition.CenterScreen;
                readAllMetersForm.Show();
                readAllMetersForm.BringToFront();
            }
        }

        private void AddReadAllDataFunc()
        {
            this.tsmi_ReadOneByOne.Name = "ReadOneByOneToolStripMenuItem";
            this.tsmi_ReadOneByOne.Size = new System.Drawing.Size(145, 22);
            this.tsmi_ReadOneByOne.Text = "&Read data";
            this.tsmi_ReadOneByOne.Click += new System.EventHandler(this.tsmi_ReadOneByOne_Click);
            this.MenuItem_Options.DropDownItems.Add(this.tsmi_ReadOneByOne);
        }

        private void tsmi_ReadOneByOne_Click(Object sender, EventArgs e)
        {
            ReadAllMetersForm readAllMetersForm = new ReadAllMetersForm(frontDevice, dlmsOper, appconfig, pcconfigmanager);
            readAllMetersForm.ShowDialog();
        }

        /// <summary>
        /// Ethernet devices and devices already online connect directly. An offline device on any
        /// other link is woken with its SIM number and then the device list is refreshed; with no
        /// SIM number it only reports an error and does not connect.
        /// </summary>
        protected override void DeviceConnect(DeviceClass device)
        {
            if (device != null)
            {
                if (Global.commType == EN_CommType.ct_Ethernet)
                {
                    device.connect(dlmsOper, Global.commType);
                }
                else
                {
                    if (device.IsOnline == true)
                    {
                        device.connect(dlmsOper, Global.commType);
                    }
                    else
                    {
                        string code = GetSimNoString(device.DeviceNo);
                        if (!string.IsNullOrEmpty(code))
                        {
                            RecvSubFormMessage("Wake up and connect meter...");
                            device.Cydelin04Connect(dlmsOper, Global.commType, code);
                            // Calls the get-devices handler with null sender and args to reload
                            // the device list after the wake-up connect.
                            smi_GetDevices_Click(null, null);
                        }
                        else
                        {
                            RecvSubFormMessage("Get sim number error!");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Root label is "Local" for every non-GPRS type, and otherwise "Server" with the server
        /// address appended directly, with no separator.
        /// </summary>
        protected override string GetTreeRootText()
        {
            if (Global.commType != EN_CommType.ct_GPRS)
            {
                return "Local";
            }
            else
            {
                return "Server" + GetServerIPAddress();
            }
        }

        private string GetSimNoString(string meterNo)
        {
            // Looks the number up through the MeterSim singleton on the global database access
            // object.
            return MeterKey.MeterSim.GetInstance(Global.dbaccess).QuerySimNo(meterNo);
        }

        /// <summary>
        /// Connection callbacks may arrive off the UI thread; Invoke runs the list-view update on
        /// the thread that owns the list and waits for it to finish.
        /// </summary>
        protected override void ConnectState(StateType type)
        {
            if (type == StateType.Connected)
            {
                if (this.listView1.InvokeRequired)
                {
                    this.listView1.Invoke((MethodInvoker)(() =>
                    {
                        SetCurItemConn();
                    }));
                }
                else
                {
                    SetCurItemConn();
                }
            }
            else
            {
                // Failure is reported before the list items are marked disconnected.
                RecvSubFormMessageState(Const.S_ConnFail, en_state.en_error);
                // because of no lan dcu, all item under is no error, that must set all disconnect
                if (this.listView1.InvokeRequired)
                {
                    this.listView1.Invoke((MethodInvoker)(() =>
                    {
                        SetAllItemDiscon();
                    }));
                }
                else
                {
                    SetAllItemDiscon();
                }
            }
        }

        /// <summary>
        /// Opens an edit dialog for a new meter, pre-assigned to the area and concentrator of the
        /// selected tree node. An area node supplies only the area id, a device node supplies both
        /// ids, and anything else leaves both at 0.
        /// </summary>
        protected override void toolbtn_newmeter_Click(object sender, EventArgs e)
        {
            int areaId = 0;
            int deviceId = 0;

            if (this.CurrentNode != null && this.CurrentNode.Tag != null)
            {
                if (this.CurrentNode.Tag is AreaClass)
                {
                    areaId = (this.CurrentNode.Tag as AreaClass).iD;
                }
                else if (this.CurrentNode.Tag is DeviceClass)
                {
                    areaId = (this.CurrentNode.Tag as DeviceClass).areaID;
                    deviceId = (this.CurrentNode.Tag as DeviceClass).iD;
                }
            }

            // The template meter has an empty serial, the name "New meter" and a lower address of
            // "256".
            EditForm.EditMeterForm f = new EditForm.EditMeterForm(new TunaMeterClass(string.Empty, "", "", "New meter", deviceId, areaId, EN_DeviceType.dt_Meter, 1, appconfig) { LowerAddr = "256" });
            // The dialog gets the front device's area and concentrator tables to choose from.
            f.areaTable = frontDevice.areaTable;
            f.concentratorTable = frontDevice.concentratorTable;
          
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only on OK is the meter added to the front device and the list view rebuilt.
                frontDevice.AddMeter(f.deviceClass);
               
                InitListViewShow();
            }
        }
        /// <summary>
        /// Disposes the components container when disposing from code, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Fills the base form's image list from resources, sizes the window and hooks the Load
        /// handler that adds the batch button. Layout stays suspended until all settings are
        /// applied.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cydelin04GprsMainForm));
            this.tc_Navigate.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnl_Site.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "disconnect.gif");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "connect.gif");
            this.imageList1.Images.SetKeyName(5, "colsuc.ico");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "concentrator.gif");
            this.imageList1.Images.SetKeyName(8, "concentra unlink 16x16.png");
            this.imageList1.Images.SetKeyName(9, "meteroffline.bmp");
            this.imageList1.Images.SetKeyName(10, "front-end unlink 16x16.png");
            this.imageList1.Images.SetKeyName(11, "concentra link 16x16.png");
            this.imageList1.Images.SetKeyName(12, "meter unlink 16x16.png");
            this.imageList1.Images.SetKeyName(13, "meter link 16x16.png");
            this.imageList1.Images.SetKeyName(14, "front-end link 16x16.png");
            this.imageList1.Images.SetKeyName(15, "concentra no 16x16.png");
            this.imageList1.Images.SetKeyName(16, "meter no 16x16.png");
            this.imageList1.Images.SetKeyName(17, "concentra 16x16.png");
            this.imageList1.Images.SetKeyName(18, "meter.png");

            // 
            // Cydelin04GprsMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 569);
            this.Name = "Cydelin04GprsMainForm";
            this.Text = "CydelinGprsMainForm";
            this.Load += new System.EventHandler(this.CydelinGprsMainForm_Load);
            this.Controls.SetChildIndex(this.splitContainer2, 0);
            this.tc_Navigate.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnl_Site.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

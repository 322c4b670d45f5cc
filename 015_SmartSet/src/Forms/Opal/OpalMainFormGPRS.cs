/*
 * Adds optional menus, toolbar buttons and tool dialogs to the GPRS main window, and overrides the
 * base-form hooks that pick the configuration, option, user-management and key forms. On Load, a
 * fixed sequence of Add methods reads flags from the INI file at Global.ConfigIniFilePath and from
 * Global edition switches. These methods fill long-lived menu-item fields and add them to a shared
 * Tools menu, or insert new buttons into toolStrip1. DealSimpleVersion then trims menus and
 * toolbars for each edition. Most click handlers find the selected device through CurrentItem or
 * CurrentNode, check its type and open a modal tool on the shared dlmsOper connection. They also
 * point the base-class progress and traffic callbacks at that tool. Because the Load handler can
 * run again, the Add methods reconfigure the same field instances and guard their Click handlers
 * against being attached twice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Collections;
using System.Data.OleDb;
using System.Drawing;
using Microsoft.Win32;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.CGI;
using SmartSet.Forms.Dcu;
using SmartSet.Forms.Configure.Amber;
using SmartSet.Common.Forms;
using SmartSet.Common;
using SmartSet.BatchSetting;
using BLL;
using Melsazo.DLMS;
using System.Text.RegularExpressions;
using TorveLor;
using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Data.SqlClient;


namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Main window for the GPRS edition. Menu items are created once as fields, and the Add methods
    /// only set their captions and handlers and attach them, so later runs of Load reuse the same
    /// instances. What the tools need comes from the base MainFormGPRS: the current list item and
    /// tree node, selDevice, the dlmsOper connection and the OnShowProgress, OnSendData and
    /// OnReceiveData callbacks.
    /// </summary>
    public class OpalMainFormGPRS : MainFormGPRS
    {
        /// <summary>
        /// Rebuilt by MultiBatch_Click and GetConfigForm each time they open a configuration
        /// window. Only DeviceNo, and on the multi-batch path DeviceType, are set before the object
        /// is handed to the new form.
        /// </summary>
        protected OpalMeterClass opalMeterClass = null;
        /// <summary>
        /// The XML script tool window, kept between clicks so that a second click brings the open
        /// window forward instead of creating another one; xmlConfigButton_Click builds a new one
        /// once this one has been disposed.
        /// </summary>
        private Main3 xmlConfigForm;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 增加菜单 导入Meter密钥
        /// </summary>
        private void AddImportMeterKeyItem()
        {
            // Abele is tested before Rose, so if both edition flags are set, the Abele handler is
            // the one attached. With neither flag set, the Options menu is left untouched.
            if (Global.IsAbeleVersion || Global.IsRoseVersion)
            {
                tsmi_ImportMeterKey.Name = "importMeterKeyToolStripMenuItem";
                tsmi_ImportMeterKey.Size = new System.Drawing.Size(145, 22);
                tsmi_ImportMeterKey.Text = "&Import meter key";

                if (Global.IsAbeleVersion)
                {
                    // Removing before adding keeps exactly one Click handler on this long-lived
                    // field when Load runs a second time. Removing a delegate that is not attached
                    // has no effect, so the first run is unaffected.
                    tsmi_ImportMeterKey.Click -= new System.EventHandler(this.tsmi_ImportMeterKeyAbele_Click);
                    tsmi_ImportMeterKey.Click += new System.EventHandler(this.tsmi_ImportMeterKeyAbele_Click);
                }
                else if (Global.IsRoseVersion)
                {
                    tsmi_ImportMeterKey.Click -= new System.EventHandler(this.tsmi_ImportMeterKeyRose_Click);
                    tsmi_ImportMeterKey.Click += new System.EventHandler(this.tsmi_ImportMeterKeyRose_Click);
                }
                this.MenuItem_Options.DropDownItems.Add(tsmi_ImportMeterKey);
            }
        }
        /// <summary>
        /// Opens the Abele key import window modally. It is given no connection or device, so it
        /// works with nothing selected.
        /// </summary>
        private void tsmi_ImportMeterKeyAbele_Click(object sender, EventArgs e)
        {
            ImportMeterKey form = new ImportMeterKey();
            form.ShowDialog();
        }
        /// <summary>
        /// The Rose variant of the same menu entry, opening ImportMeterKeyPage modally with no
        /// device context.
        /// </summary>
        private void tsmi_ImportMeterKeyRose_Click(object sender, EventArgs e)
        {
            ImportMeterKeyPage form = new ImportMeterKeyPage();
            form.ShowDialog();
        }

        /// <summary>
        /// Shows the tariff download item under Options only when the TariffDownloadFromKPay
        /// section's IsShow key reads true; a missing key or section falls back to false and
        /// nothing is added.
        /// </summary>
        private void AddAbeleDownloadTariffFromKPayItem()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("TariffDownloadFromKPay", "IsShow", false))
                {
                    tsmi_AbeleDownloadTariffFromKPay.Name = "importMeterKeyToolStripMenuItem";
                    tsmi_AbeleDownloadTariffFromKPay.Size = new System.Drawing.Size(145, 22);
                    tsmi_AbeleDownloadTariffFromKPay.Text = "&Tariff Download From KPay";

                    tsmi_AbeleDownloadTariffFromKPay.Click -= new System.EventHandler(this.tsmi_AbeleDownloadTariffFromKPay_Click);
                    tsmi_AbeleDownloadTariffFromKPay.Click += new System.EventHandler(this.tsmi_AbeleDownloadTariffFromKPay_Click);

                    this.MenuItem_Options.DropDownItems.Add(tsmi_AbeleDownloadTariffFromKPay);
                }
            }
            finally
            {
                // Setting the local to null only drops the reference; no close or dispose call is
                // made on the IniFile here. The same finally block recurs in most Add methods
                // below.
                cfgFile = null;
            }
        }
        /// <summary>
        /// Opens the tariff download window modally, with no device or connection passed in.
        /// </summary>
        private void tsmi_AbeleDownloadTariffFromKPay_Click(object sender, EventArgs e)
        {
            AbeleTariffDownloadFromKPayForm form = new AbeleTariffDownloadFromKPayForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Adds the FTP import entry under Tools when [Other] IsShowImportFtpEispForm is true.
        /// </summary>
        private void Add_tsbtn_IvyImportFtpEispForm()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowImportFtpEispForm", false))
                {
                    // Many Add methods share tsmi_TestTool. Whichever runs first with its flag on
                    // puts the Tools menu on Mainmenu, and this Contains check stops later ones
                    // from adding it a second time; each also sets the same Name and Text, so the
                    // order in which they run does not matter.
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_IvyImportFtpEispForm.Name = "IvyImportFtpEispForm";
                    tsbtn_IvyImportFtpEispForm.Text = "Data Import to FTP(EISP)";
                    tsbtn_IvyImportFtpEispForm.Click -= new System.EventHandler(this.tsbtn_IvyImportFtpEispForm_Click);
                    tsbtn_IvyImportFtpEispForm.Click += new System.EventHandler(this.tsbtn_IvyImportFtpEispForm_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_IvyImportFtpEispForm);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Opens the FTP import tool modally; no selection or connection is required.
        /// </summary>
        private void tsbtn_IvyImportFtpEispForm_Click(object sender, EventArgs e)
        {
            SmartSet.Tools.IvyImportFtpEispForm form = new SmartSet.Tools.IvyImportFtpEispForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Adds the DCU check entry under Tools when [Other] IsShowDcuCheckTools is true.
        /// </summary>
        private void AddTestToolsItem()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowDcuCheckTools", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsmi_DcuCheckTool.Name = "DcuCheckToolMenuItem";
                    tsmi_DcuCheckTool.Text = "Dcu Check Tool";
                    tsmi_DcuCheckTool.Click -= new System.EventHandler(this.tsmi_DcuCheckTool_Click);
                    tsmi_DcuCheckTool.Click += new System.EventHandler(this.tsmi_DcuCheckTool_Click);
                    tsmi_TestTool.DropDownItems.Add(tsmi_DcuCheckTool);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Needs a selected list item. If the item has a Tag, it is connected when needed and its
        /// Tag becomes the device. The node branch is reached only when the item exists but has no
        /// Tag, and it demands a concentrator node. A device that is not a concentrator gets a
        /// warning instead of a dialog.
        /// </summary>
        private void tsmi_DcuCheckTool_Click(object sender, System.EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Conecntrator!", en_state.en_warning);
                return;
            }

            // CurrentItem is already known to be non-null here, so this branch is chosen only by
            // whether its Tag is set.
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                // An item showing image index 5 skips the connect step. Any other index calls
                // Connectmeter with an empty second argument, and any result other than ConnectOk
                // returns without a message from this method.
                if (CurrentItem.ImageIndex != 5)
                {
                    if (Connectmeter(CurrentItem, "") != ConnectResult.ConnectOk)
                    {
                        return;
                    }
                }

                // The direct cast throws InvalidCastException if the Tag holds something other
                // than a DeviceClass.
                device = ((DeviceClass)(CurrentItem.Tag));
            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                {
                    // Only a concentrator node passes this test. The connect call that follows
                    // still passes CurrentItem, not the node.
                    if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Concentrator)
                    {
                        RecvSubFormMessageState("Please select Conecntrator and connect!", en_state.en_warning);
                        return;
                    }
                    else
                    {
                        if (Connectmeter(CurrentItem, "") != ConnectResult.ConnectOk)
                        {
                            return;
                        }
                    }

                    device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
                }
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                {
                    // Routes the device's status callbacks to the main window's status line
                    // through RecvSubFormMessageState before the tool is built.
                    device.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                    // The concentrator is cast to MeterClass for the tool's constructor; a
                    // DeviceClass that is not a MeterClass would throw InvalidCastException here.
                    SmartSet.Tools.DcuCheckToolForm fm = new SmartSet.Tools.DcuCheckToolForm(dlmsOper, (MeterClass)device);

                    if (fm != null)
                    {
                        fm.ShowDialog();
                    }
                    // Runs after the modal tool closes, whatever the tool did, and passes the
                    // current list item.
                    SynMeterno(CurrentItem);
                }
                else
                {
                    RecvSubFormMessageState("Please select Conecntrator and connect!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Conecntrator and connect!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Adds the script tool entry under Tools when [Other] IsShowScriptSet is true.
        /// </summary>
        private void AddScriptSetButton()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowScriptSet", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsmi_ScriptSet.Name = "ScriptSet";
                    tsmi_ScriptSet.Text = "Script Set Tool";
                    tsmi_ScriptSet.Click -= new System.EventHandler(this.tsmi_ScriptSet_Click);
                    tsmi_ScriptSet.Click += new System.EventHandler(this.tsmi_ScriptSet_Click);
                    tsmi_TestTool.DropDownItems.Add(tsmi_ScriptSet);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Disconnects every meter first. ScriptSetForm is then built with no connection object and
        /// no device, so it does not depend on the current selection.
        /// </summary>
        private void tsmi_ScriptSet_Click(object sender, System.EventArgs e)
        {
            DisconnAllMeter();

            ScriptSetForm form = new ScriptSetForm();
            form.ShowDialog();
        }
        
        /// <summary>
        /// 增加菜单 Set 和 Upgrade DCU Button
        /// </summary>
        private void AddSetAndUpgradeDcuButton()
        {
            // Builds a top-level DCU menu with four entries when [Other] IsShowDcuSetUpgrade is
            // true. The Set, Set and Upgrade, and Upgrade handlers share one flow. Each asks for a
            // Yes/No confirmation that names an INI file in the program folder, connects through
            // Menu_Conn_Click, runs one QuickSetandUpgrade call and reports through its
            // ErrorMessage. FTPConfig skips the connect step.
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowDcuSetUpgrade", false))
                {
                    tsbtn_Dcu.Name = "SetDcu";
                    tsbtn_Dcu.Text = "DCU";
                    this.Mainmenu.Items.Add(tsbtn_Dcu);

                    tsbtn_SetDcuButton.Name = "SetDcuButtonToolStripButton";
                    tsbtn_SetDcuButton.Text = "Set";
                    tsbtn_SetDcuButton.Click -= new System.EventHandler(this.tsbtn_SetDcuButton_Click);
                    tsbtn_SetDcuButton.Click += new System.EventHandler(this.tsbtn_SetDcuButton_Click);
                    tsbtn_Dcu.DropDownItems.Add(tsbtn_SetDcuButton);

                    tsbtn_SetAndUpgradeButton.Name = "SetAndUpgradeDcuButtonToolStripButton";
                    tsbtn_SetAndUpgradeButton.Text = "Set and Upgrade";
                    tsbtn_SetAndUpgradeButton.Click -= new System.EventHandler(this.tsbtn_SetAndUpgradeDcuButton_Click);
                    tsbtn_SetAndUpgradeButton.Click += new System.EventHandler(this.tsbtn_SetAndUpgradeDcuButton_Click);
                    tsbtn_Dcu.DropDownItems.Add(tsbtn_SetAndUpgradeButton);

                    tsbtn_UpgradeDcuButton.Name = "UpgradeDcuButtonToolStripButton";
                    tsbtn_UpgradeDcuButton.Text = "Upgrade";
                    tsbtn_UpgradeDcuButton.Click -= new System.EventHandler(this.tsbtn_UpgradeDcuButton_Click);
                    tsbtn_UpgradeDcuButton.Click += new System.EventHandler(this.tsbtn_UpgradeDcuButton_Click);
                    tsbtn_Dcu.DropDownItems.Add(tsbtn_UpgradeDcuButton);

                    tsbtn_OpenFTPButton.Name = "OpenFTPButtonToolStripButton";
                    tsbtn_OpenFTPButton.Text = "FTPConfig";
                    tsbtn_OpenFTPButton.Click -= new System.EventHandler(this.tsbtn_OpenFTPButton_Click);
                    tsbtn_OpenFTPButton.Click += new System.EventHandler(this.tsbtn_OpenFTPButton_Click);
                    tsbtn_Dcu.DropDownItems.Add(tsbtn_OpenFTPButton);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }

        /// <summary>
        /// IUG Upgrade-Set Form
        /// </summary>
        private void Add_tsbtn_DcuUpgradeSetForm()
        {
            // Adds the DCU quick set entry under Tools when [Other] IsShowDcuSetUpgradeForm is
            // true.
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowDcuSetUpgradeForm", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_DcuUpgradeSetForm.Name = "UpgradeSetDcuForm";
                    tsbtn_DcuUpgradeSetForm.Text = "Dcu Quick Set";
                    tsbtn_DcuUpgradeSetForm.Click -= new System.EventHandler(this.tsbtn_DcuUpgradeSetForm_Click);
                    tsbtn_DcuUpgradeSetForm.Click += new System.EventHandler(this.tsbtn_DcuUpgradeSetForm_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_DcuUpgradeSetForm);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Uses the same selection rules as the DCU check tool, except that a tagged list item is
        /// checked for the concentrator type before any connect attempt, so selecting a meter gives
        /// a warning without opening a connection.
        /// </summary>
        private void tsbtn_DcuUpgradeSetForm_Click(object sender, System.EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Conecntrator!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

                // Checked before connecting, so no connection is opened for a device this tool
                // cannot use.
                if (device.DeviceType != EN_DeviceType.dt_Concentrator)
                {
                    RecvSubFormMessageState("Please select Conecntrator and connect!", en_state.en_warning);
                    return;
                }

                // Image index 5 again skips Connectmeter; a failed connect returns without a
                // warning from this handler.
                if (CurrentItem.ImageIndex != 5)
                {
                    if (Connectmeter(CurrentItem, "") != ConnectResult.ConnectOk)
                    {
                        return;
                    }
                }
            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                {
                    if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Concentrator)
                    {
                        RecvSubFormMessageState("Please select Conecntrator and connect!", en_state.en_warning);
                        return;
                    }
                    else
                    {
                        if (Connectmeter(CurrentItem, "") != ConnectResult.ConnectOk)
                        {
                            return;
                        }
                    }

                    device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
                }
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                {
                    device.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                    SmartSet.Tools.DcuUpgradeAndSetForm form = new SmartSet.Tools.DcuUpgradeAndSetForm(dlmsOper, (MeterClass)device);

                    if (form != null)
                    {
                        device.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                        // OnShowProgress, OnSendData and OnReceiveData are shared base-class hooks. Each tool
                        // repoints them at its own form, so only the most recently opened tool
                        // receives progress and traffic.
                        OnShowProgress = new ShowPrgress(form.RecvShowPrgress);

                        // This is the only tool in this class opened with MonitorLog set to true;
                        // every other tool form here that takes the setting gets false.
                        form.MonitorLog = true;
                        OnSendData = new CommunicationLog(form.OnSendData);
                        OnReceiveData = new CommunicationLog(form.OnReceiveData);
                        form.ShowDialog();
                    }

                    SynMeterno(CurrentItem);
                }
                else
                {
                    RecvSubFormMessageState("Please select Conecntrator and connect!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Conecntrator and connect!", en_state.en_warning);
            }
        }

        /// <summary>
        /// When [Other] IsShowMeterGprsQuickSetToolButton is true, a new button is inserted at
        /// Count - 2, so the last two toolbar items stay after it. In the simple edition's rebuilt
        /// 11-item toolbar it lands at index 9, just before the final separator and the exit
        /// button.
        /// </summary>
        protected void Add_ToolStripButton_MeterGprsQuickSet()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterGprsQuickSetToolButton", false))
                {
                    this.toolStrip1.Items.Insert(this.toolStrip1.Items.Count - 2, this.CreateToolStripButton_MeterGprsQuickSet());
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Each call returns a new text-only button, so the += below attaches the handler to a new
        /// object and never to one that already has it.
        /// </summary>
        public ToolStripButton CreateToolStripButton_MeterGprsQuickSet()
        {
            ToolStripButton toolbtn;
            toolbtn = new ToolStripButton();
            toolbtn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolbtn.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolbtn.ForeColor = System.Drawing.Color.Purple;
            toolbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtn.BackColor = System.Drawing.Color.LightCyan;
            toolbtn.Name = "toolbtn_MeterGprsQuickSet";
            toolbtn.Size = new System.Drawing.Size(51, 36);
            toolbtn.Text = "GprsSet";
            toolbtn.Click += new System.EventHandler(this.tsbtn_MeterGprsQuickSet_Click);
            return toolbtn;
        }


        /// <summary>
        /// A Tools-menu entry for the same quick-set window. Its own key, [Other]
        /// IsShowMeterGprsQuickSet, controls it independently of the toolbar button.
        /// </summary>
        private void Add_tsbtn_MeterGprsQuickSet()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterGprsQuickSet", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MeterGprsQuickSet.Name = "tsbtn_MeterGprsQuickSet";
                    tsbtn_MeterGprsQuickSet.Text = "Meter GPRS Quick Set";
                    tsbtn_MeterGprsQuickSet.Click -= new System.EventHandler(this.tsbtn_MeterGprsQuickSet_Click);
                    tsbtn_MeterGprsQuickSet.Click += new System.EventHandler(this.tsbtn_MeterGprsQuickSet_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterGprsQuickSet);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Opens without checking the selection or the connection. The window gets dlmsOper and
        /// this form. The base progress and traffic callbacks are pointed at it before ShowDialog,
        /// because the modal call blocks until the window closes.
        /// </summary>
        private void tsbtn_MeterGprsQuickSet_Click(object sender, System.EventArgs e)
        {
            SmartSet.Tools.IvyMeterGprsQuickSetForm form = new SmartSet.Tools.IvyMeterGprsQuickSetForm(dlmsOper, this);
            OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
            form.MonitorLog = false;
            OnSendData = new CommunicationLog(form.OnSendData);
            OnReceiveData = new CommunicationLog(form.OnReceiveData);
            form.ShowDialog();
        }

        /// <summary>
        /// Adds the device-address quick set under Tools when [Other]
        /// IsShowMeterQuickSetDeviceAddress is true.
        /// </summary>
        private void Add_tsbtn_MeterQuickSetDeviceAddress()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterQuickSetDeviceAddress", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MeterQuickSetDeviceAddress.Name = "tsbtn_MeterQuickSetDeviceAddress";
                    tsbtn_MeterQuickSetDeviceAddress.Text = "Meter Quick Set Device Address";
                    tsbtn_MeterQuickSetDeviceAddress.Click -= new System.EventHandler(this.tsbtn_MeterQuickSetDeviceAddress_Click);
                    tsbtn_MeterQuickSetDeviceAddress.Click += new System.EventHandler(this.tsbtn_MeterQuickSetDeviceAddress_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterQuickSetDeviceAddress);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Like the GPRS quick set, this opens without any selection check and hands the window
        /// dlmsOper and this form.
        /// </summary>
        private void tsbtn_MeterQuickSetDeviceAddress_Click(object sender, System.EventArgs e)
        {
            SmartSet.Tools.MeterQuickSetDeviceAddressForm form = new SmartSet.Tools.MeterQuickSetDeviceAddressForm(dlmsOper, this);
            OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
            form.MonitorLog = false;
            OnSendData = new CommunicationLog(form.OnSendData);
            OnReceiveData = new CommunicationLog(form.OnReceiveData);
            form.ShowDialog();
        }
        /// <summary>
        /// Inserted at Count - 4, so four items stay after the button; with 12 items it goes to
        /// index 8. This runs after the GPRS button's insert in Load, so the two positions are
        /// counted against different totals.
        /// </summary>
        protected void Add_ToolStripButton_MeterQuickSetDeviceAddress_Opal()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterQuickSetDeviceAddress_Opal", false))
                {
                    this.toolStrip1.Items.Insert(this.toolStrip1.Items.Count - 4, this.CreateToolStripButton_MeterQuickSetDeviceAddress_Opal());
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Built the same way as the other text buttons, but coloured LightCoral and wired to the
        /// Opal variant of the address window.
        /// </summary>
        public ToolStripButton CreateToolStripButton_MeterQuickSetDeviceAddress_Opal()
        {
            ToolStripButton toolbtn;
            toolbtn = new ToolStripButton();
            toolbtn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolbtn.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolbtn.ForeColor = System.Drawing.Color.Purple;
            toolbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtn.BackColor = System.Drawing.Color.LightCoral;
            toolbtn.Name = "toolbtn_MeterQuickSetDeviceAddress_Opal";
            toolbtn.Size = new System.Drawing.Size(51, 36);
            toolbtn.Text = "SetAddr";
            toolbtn.Click += new System.EventHandler(this.toolbtn_MeterQuickSetDeviceAddress_Opal_Click);
            return toolbtn;
        }
        /// <summary>
        /// Opens the Opal address window with no selection check.
        /// </summary>
        private void toolbtn_MeterQuickSetDeviceAddress_Opal_Click(object sender, System.EventArgs e)
        {
            SmartSet.Tools.MeterQuickSetDeviceAddressForm_Opal form = new SmartSet.Tools.MeterQuickSetDeviceAddressForm_Opal(dlmsOper, this);
            OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
            form.MonitorLog = false;
            OnSendData = new CommunicationLog(form.OnSendData);
            OnReceiveData = new CommunicationLog(form.OnReceiveData);
            form.ShowDialog();
        }

        /// <summary>
        /// Inserts a Transfer button at Count - 2 when [Other] IsShowMeterTransferMany is true.
        /// </summary>
        protected void Add_ToolStripButton_MeterTransferMany()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterTransferMany", false))
                {
                    this.toolStrip1.Items.Insert(this.toolStrip1.Items.Count - 2, this.CreateToolStripButton_MeterTransferMany());
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        public ToolStripButton CreateToolStripButton_MeterTransferMany()
        {
            ToolStripButton toolbtn;
            toolbtn = new ToolStripButton();
            toolbtn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolbtn.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolbtn.ForeColor = System.Drawing.Color.Purple;
            toolbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtn.BackColor = System.Drawing.Color.LightCoral;
            toolbtn.Name = "toolbtn_MeterTransferMany";
            toolbtn.Size = new System.Drawing.Size(51, 36);
            toolbtn.Text = "Transfer";
            toolbtn.Click += new System.EventHandler(this.toolbtn_MeterTransferMany_Click);
            return toolbtn;
        }
        /// <summary>
        /// Needs a meter. A tagged list item is taken as it is and its type is checked afterwards;
        /// a list item without a Tag falls back to a meter node. Anything that is not a meter ends
        /// in the same warning, and no connection is attempted before the window opens.
        /// </summary>
        private void toolbtn_MeterTransferMany_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));
            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    SmartSet.Tools.MeterTransferManyForm form = new SmartSet.Tools.MeterTransferManyForm(dlmsOper, this, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    OnSendData = new CommunicationLog(form.OnSendData);
                    OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Inserts the Cetus02 custom Transfer button at Count - 2 when [Other]
        /// IsShowMeterTransferMany_Cetus02Custom is true.
        /// </summary>
        protected void Add_ToolStripButton_MeterTransferMany_Cetus02Custom()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterTransferMany_Cetus02Custom", false))
                {
                    this.toolStrip1.Items.Insert(this.toolStrip1.Items.Count - 2, this.CreateToolStripButton_MeterTransferMany_Cetus02Custom());
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// This button and the other two transfer buttons all have the caption Transfer, so if more
        /// than one flag is on, the toolbar shows several identical captions that differ only in
        /// their click handlers.
        /// </summary>
        public ToolStripButton CreateToolStripButton_MeterTransferMany_Cetus02Custom()
        {
            ToolStripButton toolbtn;
            toolbtn = new ToolStripButton();
            toolbtn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolbtn.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolbtn.ForeColor = System.Drawing.Color.Purple;
            toolbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtn.BackColor = System.Drawing.Color.LightCoral;
            toolbtn.Name = "toolbtn_MeterTransferMany";
            toolbtn.Size = new System.Drawing.Size(51, 36);
            toolbtn.Text = "Transfer";
            toolbtn.Click += new System.EventHandler(this.toolbtn_MeterTransferMany_Cetus02Custom_Click);
            return toolbtn;
        }
        /// <summary>
        /// Uses the same meter-only selection as the generic transfer; the Cetus02 window is built
        /// from dlmsOper and the device only, without this form.
        /// </summary>
        private void toolbtn_MeterTransferMany_Cetus02Custom_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));
            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    SmartSet.Tools.MeterTransferManyForm_Cetus02Custom form = new SmartSet.Tools.MeterTransferManyForm_Cetus02Custom(dlmsOper, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    OnSendData = new CommunicationLog(form.OnSendData);
                    OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Inserts another Cetus02 Transfer button at Count - 2 when [Other]
        /// IsShowMeterTransferMany27_Cetus02Custom is true.
        /// </summary>
        protected void Add_ToolStripButton_MeterTransferMany27_Cetus02Custom()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterTransferMany27_Cetus02Custom", false))
                {
                    this.toolStrip1.Items.Insert(this.toolStrip1.Items.Count - 2, this.CreateToolStripButton_MeterTransferMany27_Cetus02Custom());
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        public ToolStripButton CreateToolStripButton_MeterTransferMany27_Cetus02Custom()
        {
            ToolStripButton toolbtn;
            toolbtn = new ToolStripButton();
            toolbtn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolbtn.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolbtn.ForeColor = System.Drawing.Color.Purple;
            toolbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtn.BackColor = System.Drawing.Color.LightCoral;
            toolbtn.Name = "toolbtn_MeterTransferMany27";
            toolbtn.Size = new System.Drawing.Size(51, 36);
            toolbtn.Text = "Transfer";
            toolbtn.Click += new System.EventHandler(this.toolbtn_MeterTransferMany27_Cetus02Custom_Click);
            return toolbtn;
        }
        /// <summary>
        /// Uses the meter-only selection rules of the other transfer handlers before opening its
        /// window.
        /// </summary>
        private void toolbtn_MeterTransferMany27_Cetus02Custom_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));
            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    // The menu names this transfer window 27 and 40; its class is the 3309 one.
                    SmartSet.Tools.MeterTransferManyForm3309_Cetus02Custom form = new SmartSet.Tools.MeterTransferManyForm3309_Cetus02Custom(dlmsOper, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    OnSendData = new CommunicationLog(form.OnSendData);
                    OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Adds the resume-transfer entry under Tools when [Other] IsShowMeterResumeTransfer is
        /// true.
        /// </summary>
        private void Add_tsbtn_MeterResumeTransfer()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterResumeTransfer", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MeterResumeTransfer.Name = "tsbtn_MeterResumeTransfer";
                    tsbtn_MeterResumeTransfer.Text = "Meter Resume Transfer";
                    tsbtn_MeterResumeTransfer.Click -= new System.EventHandler(this.tsbtn_MeterResumeTransfer_Click);
                    tsbtn_MeterResumeTransfer.Click += new System.EventHandler(this.tsbtn_MeterResumeTransfer_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterResumeTransfer);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Uses meter-only selection. The resume window gets dlmsOper, this form and the device,
        /// and takes over the progress and traffic callbacks.
        /// </summary>
        private void tsbtn_MeterResumeTransfer_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));
            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    SmartSet.Tools.MeterResumeTransferForm form = new SmartSet.Tools.MeterResumeTransferForm(dlmsOper, this, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Adds the step transfer entry, which opens MeterTransferBlockForm, under Tools when
        /// [Other] IsShowMeterTransferBlock is true.
        /// </summary>
        private void Add_tsbtn_MeterTransferBlock()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterTransferBlock", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MeterTransferBlock.Name = "tsbtn_MeterTransferBlock";
                    tsbtn_MeterTransferBlock.Text = "Meter Step Transfer";
                    tsbtn_MeterTransferBlock.Click -= new System.EventHandler(this.tsbtn_MeterTransferBlock_Click);
                    tsbtn_MeterTransferBlock.Click += new System.EventHandler(this.tsbtn_MeterTransferBlock_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterTransferBlock);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Uses meter-only selection, then opens the block transfer window with dlmsOper, this form
        /// and the device.
        /// </summary>
        private void tsbtn_MeterTransferBlock_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    SmartSet.Tools.MeterTransferBlockForm form = new SmartSet.Tools.MeterTransferBlockForm(dlmsOper, this, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Adds the repeated-read entry under Tools when [Other] IsShowMeterRepeatedlyRead is true.
        /// </summary>
        private void Add_tsbtn_MeterRepeatedlyRead()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterRepeatedlyRead", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MeterRepeatedlyRead.Name = "tsbtn_MeterRepeatedlyRead";
                    tsbtn_MeterRepeatedlyRead.Text = "Meter Repeatedly Read";
                    tsbtn_MeterRepeatedlyRead.Click -= new System.EventHandler(this.tsbtn_MeterRepeatedlyRead_Click);
                    tsbtn_MeterRepeatedlyRead.Click += new System.EventHandler(this.tsbtn_MeterRepeatedlyRead_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterRepeatedlyRead);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Here the node fallback takes any DeviceClass without a type test. The meter test comes
        /// afterwards, so a node that is not a meter reaches the Please select Meter! warning
        /// instead of an early return, while a null item still gives Please select Device!.
        /// </summary>
        private void tsbtn_MeterRepeatedlyRead_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    SmartSet.Tools.MeterRepeatedlyReadForm form = new SmartSet.Tools.MeterRepeatedlyReadForm(dlmsOper, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }
        private void Add_tsbtn_LogsOperate()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                // Unlike the methods around it, this reads [Version] IsIvyVersion directly from
                // the INI file and also requires Global.isSimpleVersion; both must be true before
                // the Logs Operate entry is added.
                if (cfgFile.ReadBool("Version", "IsIvyVersion", false) && Global.isSimpleVersion)
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_LogsOperate.Name = "tsbtn_LogsOperate";
                    tsbtn_LogsOperate.Text = "Logs Operate";
                    tsbtn_LogsOperate.Click -= new System.EventHandler(this.tsbtn_LogsOperate_Click);
                    tsbtn_LogsOperate.Click += new System.EventHandler(this.tsbtn_LogsOperate_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_LogsOperate);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Adds the communication test entry under Tools when [Other] IsShowMeterCommunicationTest
        /// is true.
        /// </summary>
        private void Add_tsbtn_MeterCommunicationTest()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterCommunicationTest", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MeterCommunicationTest.Name = "tsbtn_MeterCommunicationTest";
                    tsbtn_MeterCommunicationTest.Text = "Meter Communication Test";
                    tsbtn_MeterCommunicationTest.Click -= new System.EventHandler(this.tsbtn_MeterCommunicationTest_Click);
                    tsbtn_MeterCommunicationTest.Click += new System.EventHandler(this.tsbtn_MeterCommunicationTest_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterCommunicationTest);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Accepts any selected device type. There is no meter or concentrator test, only a null
        /// check before the test window opens with dlmsOper and the device.
        /// </summary>
        private void tsbtn_MeterCommunicationTest_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));
            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                SmartSet.Tools.MeterCommunicationTestForm form = new SmartSet.Tools.MeterCommunicationTestForm(dlmsOper, device);
                OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                form.MonitorLog = false;
                this.OnSendData = new CommunicationLog(form.OnSendData);
                this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                form.ShowDialog();
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }
        /// <summary>
        /// Opens the log window modally; no device or connection is involved.
        /// </summary>
        private void tsbtn_LogsOperate_Click(object sender, EventArgs e)
        {
            LogOperate form = new LogOperate();
            form.ShowDialog();
        }

        /// <summary>
        /// Adds the multi batch setting entry under Tools when [Other] IsShowMultiBatchSetting is
        /// true.
        /// </summary>
        private void Add_tsbtn_MultiBatchSetting()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMultiBatchSetting", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MultiBatchSetting.Name = "tsbtn_MultiBatchSetting";
                    tsbtn_MultiBatchSetting.Text = "Multi Batch Setting";
                    tsbtn_MultiBatchSetting.Click -= new System.EventHandler(this.tsbtn_MultiBatchSetting_Click);
                    tsbtn_MultiBatchSetting.Click += new System.EventHandler(this.tsbtn_MultiBatchSetting_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MultiBatchSetting);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Opens the batch settings window with no arguments, so it is not given the current
        /// selection or the connection.
        /// </summary>
        private void tsbtn_MultiBatchSetting_Click(object sender, EventArgs e)
        {
            SmartSet.BatchSetting.MultiBatchSettingForm form = new SmartSet.BatchSetting.MultiBatchSettingForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Adds the read compare test entry under Tools when [Other] IsShowMeterReadCompareTest is
        /// true.
        /// </summary>
        private void Add_tsbtn_MeterReadCompareTest()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterReadCompareTest", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MeterReadCompareTest.Name = "tsbtn_MeterReadCompareTest";
                    tsbtn_MeterReadCompareTest.Text = "Meter Read Compare Test";
                    tsbtn_MeterReadCompareTest.Click -= new System.EventHandler(this.tsbtn_MeterReadCompareTest_Click);
                    tsbtn_MeterReadCompareTest.Click += new System.EventHandler(this.tsbtn_MeterReadCompareTest_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterReadCompareTest);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// The node branch takes any device, and the later type test rejects anything but a meter.
        /// Only the null-item case shows the Device wording.
        /// </summary>
        private void tsbtn_MeterReadCompareTest_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    SmartSet.Tools.MeterReadCompareTestForm form = new SmartSet.Tools.MeterReadCompareTestForm(dlmsOper, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Adds the PDU test entry under Tools when [Other] IsShowNormaPduTestForm is true.
        /// </summary>
        private void Add_tsbtn_NormaPduTestForm()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowNormaPduTestForm", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_NormaPduTestForm.Name = "tsbtn_NormaPduTestForm";
                    tsbtn_NormaPduTestForm.Text = "Send Recv PDU Test";
                    tsbtn_NormaPduTestForm.Click -= new System.EventHandler(this.tsbtn_NormaPduTestForm_Click);
                    tsbtn_NormaPduTestForm.Click += new System.EventHandler(this.tsbtn_NormaPduTestForm_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_NormaPduTestForm);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Takes any selected device type and opens the PDU test window.
        /// tsbtn_NormaSendRecvPduDirectly_Click opens the same window class, but only for meters.
        /// </summary>
        private void tsbtn_NormaPduTestForm_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                SmartSet.Tools.NormaPduTestForm form = new SmartSet.Tools.NormaPduTestForm(dlmsOper, device);
                OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                form.MonitorLog = false;
                this.OnSendData = new CommunicationLog(form.OnSendData);
                this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                form.ShowDialog();
            }
            else
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Adds the data model rights entry under Tools when [Other] IsShowDataModelRightCheck is
        /// true.
        /// </summary>
        private void Add_tsbtn_DataModelRightCheck()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowDataModelRightCheck", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_DataModelRightCheck.Name = "tsbtn_DataModelRightCheck";
                    tsbtn_DataModelRightCheck.Text = "Data Model Right Check";
                    tsbtn_DataModelRightCheck.Click -= new System.EventHandler(this.tsbtn_DataModelRightCheck_Click);
                    tsbtn_DataModelRightCheck.Click += new System.EventHandler(this.tsbtn_DataModelRightCheck_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_DataModelRightCheck);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Accepts any device type and opens the data model rights check with dlmsOper and the
        /// device.
        /// </summary>
        private void tsbtn_DataModelRightCheck_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                SmartSet.Tools.DataModelRightCheckForm form = new SmartSet.Tools.DataModelRightCheckForm(dlmsOper, device);
                OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                form.MonitorLog = false;
                this.OnSendData = new CommunicationLog(form.OnSendData);
                this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                form.ShowDialog();
            }
            else
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Adds the XML key entry under Tools when [Other] IsShowMeterPsForm_CepehusByXml is true.
        /// </summary>
        private void Add_tsbtn_MeterPsForm_CepehusByXml()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterPsForm_CepehusByXml", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MeterPsForm_CepehusByXml.Name = "tsbtn_MeterPsForm_CepehusByXml";
                    tsbtn_MeterPsForm_CepehusByXml.Text = "Set Key To Meter By Load Xml";
                    tsbtn_MeterPsForm_CepehusByXml.Click -= new System.EventHandler(this.tsbtn_MeterPsForm_CepehusByXml_Click);
                    tsbtn_MeterPsForm_CepehusByXml.Click += new System.EventHandler(this.tsbtn_MeterPsForm_CepehusByXml_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterPsForm_CepehusByXml);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Accepts any device type. The XML key window is shown without repointing the progress or
        /// traffic callbacks, so they keep targeting whichever tool last set them.
        /// </summary>
        private void tsbtn_MeterPsForm_CepehusByXml_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                SmartSet.Forms.Configure.MeterPsForm_CepehusByXml form = new SmartSet.Forms.Configure.MeterPsForm_CepehusByXml(dlmsOper, device);
                form.ShowDialog();
            }
            else
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
            }
        }



        /// <summary>
        /// Runs only in the Beryl06 edition. Three items require Global.userman.clientMacAddr to
        /// equal "1" and are removed from Tools otherwise; the key import/export item also requires
        /// the on-site flag to be off. The import-from-file item is added for every Beryl06 user.
        /// Removing as well as adding lets a later run of Load take items away again.
        /// </summary>
        private void AddBeryl06Tools()
        {
            if (Global.IsBeryl06Version)
            {
                if (Global.userman.clientMacAddr == "1")
                {
                    Add_tsbtn_MeterPsBeryl06BatchForm();
                }
                else
                {
                    if (tsmi_TestTool.DropDownItems.Contains(tsbtn_MeterPsBeryl06BatchForm))
                    {
                        tsmi_TestTool.DropDownItems.Remove(tsbtn_MeterPsBeryl06BatchForm);
                    }
                }


                if (Global.userman.clientMacAddr == "1" && !Global.IsBeryl06VersionOnSite)
                {
                    Add_tsbtn_Beryl06KeyImportExportForm();
                }
                else
                {
                    if (tsmi_TestTool.DropDownItems.Contains(tsbtn_Beryl06KeyImportExportForm))
                    {
                        tsmi_TestTool.DropDownItems.Remove(tsbtn_Beryl06KeyImportExportForm);
                    }
                }

                if (Global.userman.clientMacAddr == "1")
                {
                    Add_tsbtn_Beryl06SetMeterKeyHistoryLogForm();
                }
                else
                {
                    if (tsmi_TestTool.DropDownItems.Contains(tsbtn_Beryl06SetMeterKeyHistoryLogForm))
                    {
                        tsmi_TestTool.DropDownItems.Remove(tsbtn_Beryl06SetMeterKeyHistoryLogForm);
                    }
                }

                Add_tsbtn_Beryl06KeyImportForm();
            }
        }

        private void Add_tsbtn_MeterPsBeryl06BatchForm()
        {
            // Repeats the caller's edition and clientMacAddr checks. The Contains test keeps the
            // item, and its += handler, from being added a second time while the item is still in
            // the menu.
            if (Global.IsBeryl06Version)
            {
                if (Global.userman.clientMacAddr == "1")
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    if (!tsmi_TestTool.DropDownItems.Contains(tsbtn_MeterPsBeryl06BatchForm))
                    {
                        tsbtn_MeterPsBeryl06BatchForm.Name = "tsbtn_MeterPsBeryl06BatchForm";
                        tsbtn_MeterPsBeryl06BatchForm.Text = "Batch Set Meter Key";
                        tsbtn_MeterPsBeryl06BatchForm.Click += new System.EventHandler(this.tsbtn_MeterPsBeryl06BatchForm_Click);
                        tsmi_TestTool.DropDownItems.Add(tsbtn_MeterPsBeryl06BatchForm);
                    }
                }
            }
        }
        /// <summary>
        /// Uses meter-only selection, then picks the window from the user and site flags. With
        /// clientMacAddr "1", the on-site flag picks the Programmer window and otherwise the Admin
        /// window. Any other user gets no window and no message.
        /// </summary>
        private void tsbtn_MeterPsBeryl06BatchForm_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    if (Global.userman.clientMacAddr == "1")
                    {
                        if (Global.IsBeryl06VersionOnSite)
                        {
                            SmartSet.Forms.Configure.MeterPsBeryl06BatchForm_Programmer form = new SmartSet.Forms.Configure.MeterPsBeryl06BatchForm_Programmer(dlmsOper, this, device);
                            form.ShowDialog();
                        }
                        else
                        {
                            SmartSet.Forms.Configure.MeterPsBeryl06BatchForm_Admin form = new SmartSet.Forms.Configure.MeterPsBeryl06BatchForm_Admin(dlmsOper, this, device);
                            form.ShowDialog();
                        }
                    }
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }

        private void Add_tsbtn_Beryl06KeyImportExportForm()
        {
            if (Global.IsBeryl06Version)
            {
                if (Global.userman.clientMacAddr == "1")
                {
                    // Returns early in the on-site build even for a "1" user, which matches the
                    // extra condition in AddBeryl06Tools.
                    if (Global.IsBeryl06VersionOnSite) { return; }

                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    if (!tsmi_TestTool.DropDownItems.Contains(tsbtn_Beryl06KeyImportExportForm))
                    {
                        tsbtn_Beryl06KeyImportExportForm.Name = "tsbtn_Beryl06KeyImportExportForm";
                        tsbtn_Beryl06KeyImportExportForm.Text = "Meter Key Import|Export";
                        tsbtn_Beryl06KeyImportExportForm.Click += new System.EventHandler(this.tsbtn_Beryl06KeyImportExportForm_Click);
                        tsmi_TestTool.DropDownItems.Add(tsbtn_Beryl06KeyImportExportForm);
                    }
                }
            }
        }
        private void tsbtn_Beryl06KeyImportExportForm_Click(object sender, EventArgs e)
        {
            // Opens the key import/export window with no device or connection context.
            SmartSet.Tools.Beryl06KeyImportExportForm form = new SmartSet.Tools.Beryl06KeyImportExportForm();
            form.ShowDialog();
        }

        private void Add_tsbtn_Beryl06SetMeterKeyHistoryLogForm()
        {
            // Adds the key history log item for a "1" user in the Beryl06 edition, once while the
            // item stays in the menu.
            if (Global.IsBeryl06Version)
            {
                if (Global.userman.clientMacAddr == "1")
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    if (!tsmi_TestTool.DropDownItems.Contains(tsbtn_Beryl06SetMeterKeyHistoryLogForm))
                    {
                        tsbtn_Beryl06SetMeterKeyHistoryLogForm.Name = "tsbtn_Beryl06SetMeterKeyHistoryLogForm";
                        tsbtn_Beryl06SetMeterKeyHistoryLogForm.Text = "Set Meter Key History Log";
                        tsbtn_Beryl06SetMeterKeyHistoryLogForm.Click += new System.EventHandler(this.tsbtn_Beryl06SetMeterKeyHistoryLogForm_Click);
                        tsmi_TestTool.DropDownItems.Add(tsbtn_Beryl06SetMeterKeyHistoryLogForm);
                    }
                }
            }
        }
        private void tsbtn_Beryl06SetMeterKeyHistoryLogForm_Click(object sender, EventArgs e)
        {
            SmartSet.Tools.Beryl06SetMeterKeyHistoryLogForm form = new SmartSet.Tools.Beryl06SetMeterKeyHistoryLogForm();
            form.ShowDialog();
        }

        private void Add_tsbtn_Beryl06KeyImportForm()
        {
            // Needs only the Beryl06 edition; unlike the two items above, there is no user check.
            if (Global.IsBeryl06Version)
            {
                if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                {
                    tsmi_TestTool.Name = "TestToolMenuItem";
                    tsmi_TestTool.Text = "Tools";
                    this.Mainmenu.Items.Add(tsmi_TestTool);
                }

                if (!tsmi_TestTool.DropDownItems.Contains(tsbtn_Beryl06KeyImportForm))
                {
                    tsbtn_Beryl06KeyImportForm.Name = "tsbtn_Beryl06KeyImportForm";
                    tsbtn_Beryl06KeyImportForm.Text = "Import Key From File";
                    tsbtn_Beryl06KeyImportForm.Click += new System.EventHandler(this.tsbtn_Beryl06KeyImportForm_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_Beryl06KeyImportForm);
                }
            }
        }
        private void tsbtn_Beryl06KeyImportForm_Click(object sender, EventArgs e)
        {
            // Opens the same Beryl06KeyImportExportForm class as the import/export item, under the
            // caption Import Key From File.
            SmartSet.Tools.Beryl06KeyImportExportForm form = new SmartSet.Tools.Beryl06KeyImportExportForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Adds the M-Bus capture test under Tools when [Other] IsShowMeterMbusClientCaptureTest is
        /// true.
        /// </summary>
        private void Add_tsbtn_MeterMbusClientCaptureTest()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterMbusClientCaptureTest", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MeterMbusClientCaptureTest.Name = "tsbtn_MeterMbusClientCaptureTest";
                    tsbtn_MeterMbusClientCaptureTest.Text = "M-Bus Client Capture Test";
                    tsbtn_MeterMbusClientCaptureTest.Click -= new System.EventHandler(this.tsbtn_MeterMbusClientCaptureTest_Click);
                    tsbtn_MeterMbusClientCaptureTest.Click += new System.EventHandler(this.tsbtn_MeterMbusClientCaptureTest_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterMbusClientCaptureTest);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// The node fallback takes any device, but only a meter opens the capture window. Both
        /// failure paths show Please select Device!.
        /// </summary>
        private void tsbtn_MeterMbusClientCaptureTest_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));
            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    SmartSet.Tools.MeterMBusClientCaptureForm form = new SmartSet.Tools.MeterMBusClientCaptureForm(dlmsOper, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Device!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Adds the entry captioned Meter Transfer Test when [Other] IsShowMeterTransferTest is
        /// true.
        /// </summary>
        private void Add_tsbtn_MeterTransferTest()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterTransferTest", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MeterTransferTest.Name = "tsbtn_MeterTransferTest";
                    tsbtn_MeterTransferTest.Text = "Meter Transfer Test";
                    tsbtn_MeterTransferTest.Click -= new System.EventHandler(this.tsbtn_MeterTransferTest_Click);
                    tsbtn_MeterTransferTest.Click += new System.EventHandler(this.tsbtn_MeterTransferTest_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterTransferTest);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Uses meter-only selection and opens MeterRepeatedlyTransferForm, the window behind the
        /// Meter Transfer Test caption.
        /// </summary>
        private void tsbtn_MeterTransferTest_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));
            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    SmartSet.Tools.MeterRepeatedlyTransferForm form = new SmartSet.Tools.MeterRepeatedlyTransferForm(dlmsOper, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Adds the P1 port test under Tools when [Other] IsShowSMR5P1PortTest is true.
        /// </summary>
        private void Add_tsbtn_SMR5P1PortTest()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowSMR5P1PortTest", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_SMR5P1PortTest.Name = "tsbtn_SMR5P1PortTest";
                    tsbtn_SMR5P1PortTest.Text = "P1 Port Communication Test";
                    tsbtn_SMR5P1PortTest.Click -= new System.EventHandler(this.tsbtn_SMR5P1PortTest_Click);
                    tsbtn_SMR5P1PortTest.Click += new System.EventHandler(this.tsbtn_SMR5P1PortTest_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_SMR5P1PortTest);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Opens the P1 port test modally with no selection, device or connection.
        /// </summary>
        private void tsbtn_SMR5P1PortTest_Click(object sender, EventArgs e)
        {
            SmartSet.Tools.SMR5P1PortTestForm form = new SmartSet.Tools.SMR5P1PortTestForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Adds the meter send/receive entry under Tools when [Other]
        /// IsShowMeterSendRecvPduDirectly is true.
        /// </summary>
        private void Add_tsbtn_MeterSendRecvPduDirectly()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowMeterSendRecvPduDirectly", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_MeterSendRecvPduDirectly.Name = "tsbtn_MeterSendRecvPduDirectly";
                    tsbtn_MeterSendRecvPduDirectly.Text = "(Meter)Send Recv PDU";
                    tsbtn_MeterSendRecvPduDirectly.Click -= new System.EventHandler(this.tsbtn_MeterSendRecvPduDirectly_Click);
                    tsbtn_MeterSendRecvPduDirectly.Click += new System.EventHandler(this.tsbtn_MeterSendRecvPduDirectly_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterSendRecvPduDirectly);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Uses meter-only selection, and the communication type must be Ethernet. That test comes
        /// before the null-device test, so with any other type the user sees the communication
        /// warning even when no device was found.
        /// </summary>
        private void tsbtn_MeterSendRecvPduDirectly_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (Global.commType != EN_CommType.ct_Ethernet)
            {
                RecvSubFormMessageState("Please select Communication Type.It should be Connect to Device(TcpIp|IPv6).", en_state.en_warning);
                return;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    // iConnectType is 4 only while the send/receive window is open and is set back
                    // to 0 once ShowDialog returns. Opening the same MeterENCSForm from the ENCS
                    // toolbar button leaves iConnectType unchanged.
                    dlmsOper.GetClassDLMS.iConnectType = 4;
                    SmartSet.Tools.MeterENCSForm form = new SmartSet.Tools.MeterENCSForm(dlmsOper, this, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                    dlmsOper.GetClassDLMS.iConnectType = 0;
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Adds a second entry captioned (Meter)Send Recv PDU when [Other]
        /// IsShowNormaSendRecvPduDirectly is true. It differs from the first by its INI key and by
        /// opening NormaPduTestForm instead of MeterENCSForm.
        /// </summary>
        private void Add_tsbtn_NormaSendRecvPduDirectly()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("Other", "IsShowNormaSendRecvPduDirectly", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }

                    tsbtn_NormaSendRecvPduDirectly.Name = "tsbtn_NormaSendRecvPduDirectly";
                    tsbtn_NormaSendRecvPduDirectly.Text = "(Meter)Send Recv PDU";
                    tsbtn_NormaSendRecvPduDirectly.Click -= new System.EventHandler(this.tsbtn_NormaSendRecvPduDirectly_Click);
                    tsbtn_NormaSendRecvPduDirectly.Click += new System.EventHandler(this.tsbtn_NormaSendRecvPduDirectly_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_NormaSendRecvPduDirectly);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// The node fallback takes any device; only meters open the PDU test window, and both
        /// failure paths use the Device wording.
        /// </summary>
        private void tsbtn_NormaSendRecvPduDirectly_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    SmartSet.Tools.NormaPduTestForm form = new SmartSet.Tools.NormaPduTestForm(dlmsOper, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Device!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Device!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Adds Batch Read And Save To bin under Tools when [BatchSetting]
        /// IsShowBatchSaveToBinbyTreeNodes is true. In this group the item joins the menu before
        /// its Name, Text and handler are set.
        /// </summary>
        private void AddBatchSaveToBinbyTreeNodesItem()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("BatchSetting", "IsShowBatchSaveToBinbyTreeNodes", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }
                    tsmi_TestTool.DropDownItems.Add(this.tsmi_BatchSettingParamSaveToBin);
                    this.tsmi_BatchSettingParamSaveToBin.Name = "tsmi_BatchSaveToBin";
                    this.tsmi_BatchSettingParamSaveToBin.Text = "Batch Read And Save To bin";
                    this.tsmi_BatchSettingParamSaveToBin.Click -= new System.EventHandler(this.tsmi_BatchSettingParamSaveToBin_Click);
                    this.tsmi_BatchSettingParamSaveToBin.Click += new System.EventHandler(this.tsmi_BatchSettingParamSaveToBin_Click);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Adds Batch Read when [BatchSetting] IsShowBatchReadbyTreeNodes is true. Its handler
        /// takes the tree-node and read types from the same INI section.
        /// </summary>
        private void AddBatchReadbyTreeNodesItem()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("BatchSetting", "IsShowBatchReadbyTreeNodes", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }
                    tsmi_TestTool.DropDownItems.Add(this.tsmi_BatchSettingParamExport);
                    this.tsmi_BatchSettingParamExport.Name = "tsmi_BatchSettingParamExport";
                    this.tsmi_BatchSettingParamExport.Text = "Batch Read";
                    this.tsmi_BatchSettingParamExport.Click -= new System.EventHandler(this.tsmi_BatchSettingParamExport_Click);
                    this.tsmi_BatchSettingParamExport.Click += new System.EventHandler(this.tsmi_BatchSettingParamExport_Click);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Adds Multi Batch when [MultiBatchForm] IsShowMultiBatchForm is true.
        /// </summary>
        private void AddMultiBatchTreeNodesItem()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("MultiBatchForm", "IsShowMultiBatchForm", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }
                    tsmi_TestTool.DropDownItems.Add(this.tsmi_MultiBatch);
                    this.tsmi_MultiBatch.Name = "tsmi_MultiBatch";
                    this.tsmi_MultiBatch.Text = "Multi Batch";
                    this.tsmi_MultiBatch.Click -= new System.EventHandler(this.tsmi_MultiBatch_Click);
                    this.tsmi_MultiBatch.Click += new System.EventHandler(this.tsmi_MultiBatch_Click);

                    // The Tag keeps the string from [MultiBatchForm] ShowBatchReadTreeNodeType, or
                    // "0" when the key is absent.
                    tsmi_MultiBatch.Tag = cfgFile.ReadString("MultiBatchForm", "ShowBatchReadTreeNodeType", "0");
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Adds Batch Set to Meter when [BatchSetting] IsShowBatchSetbyTreeNodes is true.
        /// </summary>
        private void AddBatchSetbyTreeNodesItem()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (cfgFile.ReadBool("BatchSetting", "IsShowBatchSetbyTreeNodes", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }
                    tsmi_TestTool.DropDownItems.Add(this.tsmi_BatchSettingParamSet);
                    this.tsmi_BatchSettingParamSet.Name = "tsmi_BatchSettingParamSet";
                    this.tsmi_BatchSettingParamSet.Text = "Batch Set to Meter";
                    this.tsmi_BatchSettingParamSet.Click -= new System.EventHandler(this.tsmi_BatchSettingParamSet_Click);
                    this.tsmi_BatchSettingParamSet.Click += new System.EventHandler(this.tsmi_BatchSettingParamSet_Click);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        private void AddBatchReadSetbyTreeNodesItem()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                string _version_ini = "BatchSetting";
                if (Global.IsLoadXmlByUser())
                {
                    // When Global.IsLoadXmlByUser() is true, the flag is read from a per-user
                    // section: BatchSetting_ followed by the mechanism name, an underscore and
                    // clientMacAddr, with every space removed. For example, a mechanism named Ab
                    // Cd with clientMacAddr 1 gives the section BatchSetting_AbCd_1.
                    _version_ini += "_" + (Global.GetMechanismName() + "_" + Global.userman.clientMacAddr).Replace(" ", "");
                }

                if (cfgFile.ReadBool(_version_ini, "IsShowBatchReadSetbyTreeNodes", false))
                {
                    if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        this.Mainmenu.Items.Add(tsmi_TestTool);
                    }
                    tsmi_TestTool.DropDownItems.Add(this.tsmi_BatchSettingParamReadSet);
                    this.tsmi_BatchSettingParamReadSet.Name = "tsmi_BatchSettingParamReadSet";
                    this.tsmi_BatchSettingParamReadSet.Text = "Batch Read|Set";
                    this.tsmi_BatchSettingParamReadSet.Click -= new System.EventHandler(this.tsmi_BatchSettingParamReadSet_Click);
                    this.tsmi_BatchSettingParamReadSet.Click += new System.EventHandler(this.tsmi_BatchSettingParamReadSet_Click);
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        private void AddSetUserTreeNodesItem()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                string _version_ini = "LoadXMLFunctionListsParams";

                // When [LoadXMLFunctionListsParams] SetUserTreeNodesItem is on, an admin user
                // (matched in any case) gets the item, and the Camel project gets it only for a
                // super client. Any other user has it removed. A Camel user who is not a super
                // client returns before both the add and the removal.
                if (cfgFile.ReadBool(_version_ini, "SetUserTreeNodesItem", false))
                {
                    if (Global.userman.UserName.ToLower() == "admin" || Global.ProjectVersion == "Camel")
                    {
                        if (Global.ProjectVersion == "Camel" && !Global.IsCamelSuperClient) { return; }
                        if (!this.Mainmenu.Items.Contains(tsmi_TestTool))
                        {
                            tsmi_TestTool.Name = "TestToolMenuItem";
                            tsmi_TestTool.Text = "Tools";
                            this.Mainmenu.Items.Add(tsmi_TestTool);
                        }
                        tsmi_TestTool.DropDownItems.Add(this.tsmi_SetUserTreeNodesItem);
                        this.tsmi_SetUserTreeNodesItem.Name = "tsmi_SetUserTreeNodesItem";
                        this.tsmi_SetUserTreeNodesItem.Text = "SetUserTreeNodes";
                        // The handler is attached only while Global.IsSetUserTreeNodesItemClickAdd
                        // is false, and the flag is then set, so later runs of Load do not attach
                        // it again to this reused field.
                        if (!Global.IsSetUserTreeNodesItemClickAdd)
                        {
                            this.tsmi_SetUserTreeNodesItem.Click += new System.EventHandler(this.tsmi_SetUserTreeNodesItem_Click);
                            Global.IsSetUserTreeNodesItemClickAdd = true;
                        }
                    }
                    else
                    {
                        if (tsmi_TestTool.DropDownItems.Contains(tsmi_SetUserTreeNodesItem))
                        {
                            tsmi_TestTool.DropDownItems.Remove(tsmi_SetUserTreeNodesItem);
                        }
                    }
                }
            }
            finally
            {
                cfgFile = null;
            }
        }

        private void tsmi_SetUserTreeNodesItem_Click(object sender, EventArgs e)
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                // The two tests are independent. The Beryl06 INI flag opens the plain tree-node
                // window, and the Camel project opens one with isHasDcuTreeNode set; if both are
                // true, the two windows open one after the other.
                if (cfgFile.ReadBool("Version", "IsBeryl06Version", false))
                {
                    SmartSet.Forms.Configure.SetUserTreeNodesItemForm form = new SmartSet.Forms.Configure.SetUserTreeNodesItemForm();
                    form.ShowDialog();
                }
                if (Global.ProjectVersion == "Camel")
                {
                    SmartSet.Forms.Configure.SetUserTreeNodesItemForm camelForm = new SmartSet.Forms.Configure.SetUserTreeNodesItemForm();
                    camelForm.isHasDcuTreeNode = true;
                    camelForm.ShowDialog();
                }
            }
            finally
            {
                cfgFile = null;
            }
        }

        private void tsmi_BatchSettingParamReadSet_Click(object sender, EventArgs e)
        {
            // Read-then-set mode: tree nodes of the ReadToSet type, results only shown, and the
            // Set button made visible through bShowSet.
            SmartSet.BatchSetting.Enum_TreeNodeType _treeNodeType = SmartSet.BatchSetting.Enum_TreeNodeType.TreeNodeType_ReadToSet;
            SmartSet.BatchSetting.Enum_ReadType _readType = SmartSet.BatchSetting.Enum_ReadType.ReadType_onlyShow;

            this.BatchSettingParamExport_Click(_treeNodeType, _readType, true);
        }
        private void tsmi_BatchSettingParamExport_Click(object sender, EventArgs e)
        {
            SmartSet.BatchSetting.Enum_TreeNodeType _treeNodeType = SmartSet.BatchSetting.Enum_TreeNodeType.TreeNodeType_All;
            SmartSet.BatchSetting.Enum_ReadType _readType = SmartSet.BatchSetting.Enum_ReadType.ReadType_ShowAndExport;

            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                // ShowBatchReadTreeNodeType 0, 1 and 2 map to ReadToSet, onlyRead and All, and any
                // other number also gives All. A missing key reads 0, which gives ReadToSet rather
                // than the All set as the initial value above.
                int _ShowBatchReadTreeNodeType = cfgFile.ReadInteger("BatchSetting", "ShowBatchReadTreeNodeType", 0);
                switch (_ShowBatchReadTreeNodeType)
                {
                    case 0:
                        _treeNodeType = SmartSet.BatchSetting.Enum_TreeNodeType.TreeNodeType_ReadToSet;
                        break;
                    case 1:
                        _treeNodeType = SmartSet.BatchSetting.Enum_TreeNodeType.TreeNodeType_onlyRead;
                        break;
                    case 2:
                        _treeNodeType = SmartSet.BatchSetting.Enum_TreeNodeType.TreeNodeType_All;
                        break;
                    default:
                        _treeNodeType = SmartSet.BatchSetting.Enum_TreeNodeType.TreeNodeType_All;
                        break;
                }

                // ShowBatchReadType maps the same way: 0 onlyShow, 1 onlyExport, 2 and anything
                // else ShowAndExport. For example, tree-node type 1 with read type 7 yields
                // onlyRead with ShowAndExport.
                int _ShowBatchReadType = cfgFile.ReadInteger("BatchSetting", "ShowBatchReadType", 0);
                switch (_ShowBatchReadType)
                {
                    case 0:
                        _readType = SmartSet.BatchSetting.Enum_ReadType.ReadType_onlyShow;
                        break;
                    case 1:
                        _readType = SmartSet.BatchSetting.Enum_ReadType.ReadType_onlyExport;
                        break;
                    case 2:
                        _readType = SmartSet.BatchSetting.Enum_ReadType.ReadType_ShowAndExport;
                        break;
                    default:
                        _readType = SmartSet.BatchSetting.Enum_ReadType.ReadType_ShowAndExport;
                        break;
                }

            }
            finally
            {
                cfgFile = null;
            }

            // Called after the finally block, with the Set button hidden and save-to-bin off
            // through the optional parameters' defaults.
            this.BatchSettingParamExport_Click(_treeNodeType, _readType);
        }
        /// <summary>
        /// 多表批量设置菜单点击事件
        /// </summary>
        private void tsmi_MultiBatch_Click(object sender, EventArgs e)
        {
            // Delegates to MultiBatch_Click, which does all the checks, so the menu entry and any
            // other caller behave the same way.
            MultiBatch_Click();
        }
        /// <summary>
        /// 保存所有参数到bin文件
        /// </summary>
        private void tsmi_BatchSettingParamSaveToBin_Click(object sender, EventArgs e)
        {
            // The first assignments are overwritten. The dialog runs with onlyRead nodes and
            // onlyShow reads, with no Set button and with IsSaveToBin true.
            SmartSet.BatchSetting.Enum_TreeNodeType _treeNodeType = SmartSet.BatchSetting.Enum_TreeNodeType.TreeNodeType_All;
            SmartSet.BatchSetting.Enum_ReadType _readType = SmartSet.BatchSetting.Enum_ReadType.ReadType_onlyShow;

            _treeNodeType = SmartSet.BatchSetting.Enum_TreeNodeType.TreeNodeType_onlyRead;
            _readType = SmartSet.BatchSetting.Enum_ReadType.ReadType_onlyShow;

            this.BatchSettingParamExport_Click(_treeNodeType, _readType, false, true);
        }

        private void BatchSettingParamExport_Click(Enum_TreeNodeType _treeNodeType = Enum_TreeNodeType.TreeNodeType_All, Enum_ReadType _readType = Enum_ReadType.ReadType_ShowAndExport, bool bShowSet = false, bool issavetobin=false)
        {
            // Shared by the batch read, read/set and save-to-bin entries. It accepts only meters,
            // taken from the list item or from a meter node. The tree-node and read types go into
            // the form's constructor, while bShowSet and issavetobin set the Set button's
            // visibility and IsSaveToBin before the modal call.
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    SmartSet.BatchSetting.BatchSettingParamExportForm form = new SmartSet.BatchSetting.BatchSettingParamExportForm(dlmsOper, device, _treeNodeType, _readType);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.btnSet.Visible = bShowSet;
                    form.IsSaveToBin = issavetobin;
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }
        /// <summary>
        /// 多表批量设置功能界面
        /// </summary>
        private void MultiBatch_Click()
        {
            // Requires a live connection before anything else, then a selected meter or
            // concentrator. Keys in [MultiBatchForm] decide which device types are allowed, which
            // tree nodes show and the export type. The chosen type sets
            // Global.XMLFunctionListsFilePath and Global.CamelMeterType before the window opens.
            if (dlmsOper.GetClassDLMS.Connected == false)
            {
                RecvSubFormMessageState("Please connect Meter!", en_state.en_warning);
                return;
            }
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));
            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                    CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                // A list item without a Tag falls back to a node, which here must be a meter, so a
                // concentrator can only be reached through a tagged list item.
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }
            if (device != null)
            {
                BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);

                // The value "0" blocks meters and "1" blocks concentrators; the default "2", or
                // any other value, allows both.
                string showMultiBatchToolType = cfgFile.ReadString("MultiBatchForm", "ShowMultiBatchToolType", "2");

                EN_ShowType eNShowType = EN_ShowType.ST_All;
                // The strings "0" to "3" select All, Read, Set and No; any other value, or a
                // missing key, gives All.
                switch (cfgFile.ReadString("MultiBatchForm", "ShowMultiBatchTreeNodeType", "0"))
                {
                    case "0":
                        eNShowType = EN_ShowType.ST_All;
                        break;
                    case "1":
                        eNShowType = EN_ShowType.ST_Read;
                        break;
                    case "2":
                        eNShowType = EN_ShowType.ST_Set;
                        break;
                    case "3":
                        eNShowType = EN_ShowType.ST_No;
                        break;
                    default:
                        eNShowType = EN_ShowType.ST_All;
                        break;
                }
                // Set on the BasicForm type rather than on the new window, from [MultiBatchForm]
                // MultiBatchExportType with a default of 0.
                BasicForm.MultiExportType = cfgFile.ReadInteger("MultiBatchForm", "MultiBatchExportType", 0);

                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    if (showMultiBatchToolType == "0")
                    {
                        RecvSubFormMessageState("Please select Concentrator!", en_state.en_warning);
                        return;
                    }
                    // The meter XML path is the program folder plus the [MultiBatchForm]
                    // AllUserUse name plus .xml. Only when that file does not exist is the user
                    // asked to choose between the WC and CT files.
                    Global.XMLFunctionListsFilePath = System.AppDomain.CurrentDomain.BaseDirectory + cfgFile.ReadString("MultiBatchForm", "AllUserUse", "") + ".xml";
                    if (!File.Exists(Global.XMLFunctionListsFilePath))
                    {
                        ChooseTwoForm chooseTwoForm = new ChooseTwoForm("WC", "CT");
                        if (chooseTwoForm.ShowDialog() == DialogResult.OK)
                        {
                            // ChooseIndex 1 picks WC and any other index picks CT. Cancelling
                            // returns without opening the window and leaves
                            // XMLFunctionListsFilePath set to the missing path.
                            if (chooseTwoForm.ChooseIndex == 1)
                            {
                                Global.CamelMeterType = EN_CamelMeterType.WC;
                                Global.XMLFunctionListsFilePath = System.AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionListsMultiBatch_WC.xml";
                            }
                            else
                            {
                                Global.CamelMeterType = EN_CamelMeterType.CT;
                                Global.XMLFunctionListsFilePath = System.AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionListsMultiBatch_CT.xml";
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    opalMeterClass = new OpalMeterClass();
                    // DeviceNo comes from the serial number held by the connection, while the
                    // window title below uses the selected device's DeviceNo.
                    opalMeterClass.DeviceNo = dlmsOper.GetClassDLMS.SerialNumberInMeter;
                    opalMeterClass.DeviceType = EN_DeviceType.dt_Meter;
                    Forms.Configure.MultiBatchForm form = new Forms.Configure.MultiBatchForm(opalMeterClass, dlmsOper);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    form.Text = "Meter -- (" + device.DeviceNo + ") Configuration";
                    form.ShowType = eNShowType;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                {
                    // For a concentrator, the DCU XML file name is fixed. The window also receives
                    // the list item's device and this.appconfig, which the meter path does not
                    // pass.
                    if (showMultiBatchToolType == "1")
                    {
                        RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                        return;
                    }
                    Global.CamelMeterType = EN_CamelMeterType.DCU;
                    Global.XMLFunctionListsFilePath = System.AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionListsDCU.xml";

                    opalMeterClass = new OpalMeterClass();
                    opalMeterClass.DeviceNo = dlmsOper.GetClassDLMS.SerialNumberInMeter;
                    opalMeterClass.DeviceType = EN_DeviceType.dt_Concentrator;
                    Forms.Configure.MultiBatchForm form = new Forms.Configure.MultiBatchForm(opalMeterClass, dlmsOper, (DeviceClass)CurrentItem.Tag, this.appconfig);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    form.Text = "DCU -- (" + device.DeviceNo + ") Configuration";
                    form.ShowType = eNShowType;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }
        private void tsmi_BatchSettingParamSet_Click(object sender, EventArgs e)
        {
            // Uses meter-only selection, then opens the batch set window with dlmsOper, this form
            // and the device.
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));

            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    SmartSet.BatchSetting.BatchSettingParamSetForm form = new SmartSet.BatchSetting.BatchSettingParamSetForm(dlmsOper, this, device);
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }


        private void tsbtn_SetDcuButton_Click(object sender, EventArgs e)
        {
            // The menu item is disabled for the whole run and re-enabled in finally, even after No
            // or an exception. Exceptions are shown in a message box rather than on the status
            // line.
            tsbtn_SetDcuButton.Enabled = false;
            try
            {
                if (MessageBox.Show("Are you sure to set to DCU?" + System.Environment.NewLine +
                    System.Environment.NewLine + "Notes:You'd better check the parameters is right at first." +
                    System.Environment.NewLine +
                    "Path:" + AppDomain.CurrentDomain.BaseDirectory.ToString() + "dcusetting.ini"
                    , "Dcu Set", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // Menu_Conn_Click performs the connect step, and this.connectServer is read
                // afterwards to tell whether it worked.
                Menu_Conn_Click(sender, e);

                if (!this.connectServer)
                {
                    RecvSubFormMessageState("Connect to DCU failed.", en_state.en_error);
                    return;
                }

                RecvSubFormMessageState("Begin setting…", en_state.en_tip);

                SmartSet.Forms.Dcu.QuickSetandUpgrade dcuOper = new SmartSet.Forms.Dcu.QuickSetandUpgrade(dlmsOper, true);
                dcuOper.SetDcu();
                // A non-empty ErrorMessage after SetDcu counts as failure, and an empty one as
                // success.
                if (!string.IsNullOrEmpty(dcuOper.ErrorMessage.ToString()))
                {
                    RecvSubFormMessageState("DCU Set Failed:" + dcuOper.ErrorMessage.ToString(), en_state.en_error);
                }
                else
                {
                    RecvSubFormMessageState("Set DCU parameters successfully", en_state.en_normal);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message, "Dcu Set", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                tsbtn_SetDcuButton.Enabled = true;
            }
        }
        private void tsbtn_SetAndUpgradeDcuButton_Click(object sender, EventArgs e)
        {
            // Same flow as Set, with the dcusetandupgrade.ini file named in the prompt and
            // SetAndUpgradeDcu as the single operation.
            tsbtn_SetAndUpgradeButton.Enabled = false;
            try
            {
                if (MessageBox.Show("Are you sure to set and upgrade to DCU?" + System.Environment.NewLine +
                    System.Environment.NewLine + "Notes:You'd best check the parameters is right at first." +
                    System.Environment.NewLine +
                    "Path:" + AppDomain.CurrentDomain.BaseDirectory.ToString() + "dcusetandupgrade.ini"
                    , "Dcu Set and Upgrade", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Menu_Conn_Click(sender, e);

                if (!this.connectServer)
                {
                    RecvSubFormMessageState("Connect to DCU failed.", en_state.en_error);
                    return;
                }

                RecvSubFormMessageState("Begin setting and upgrade…", en_state.en_tip);

                SmartSet.Forms.Dcu.QuickSetandUpgrade dcuOper = new SmartSet.Forms.Dcu.QuickSetandUpgrade(dlmsOper, true);
                dcuOper.SetAndUpgradeDcu();
                // As with Set, only the text of ErrorMessage decides between the failure and
                // success status messages.
                if (!string.IsNullOrEmpty(dcuOper.ErrorMessage.ToString()))
                {
                    RecvSubFormMessageState("DCU Set and Upgrade Failed:" + dcuOper.ErrorMessage.ToString(), en_state.en_error);
                }
                else
                {
                    RecvSubFormMessageState("Set DCU parameters and Upgrade successfully", en_state.en_normal);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message, "Dcu Set and Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                tsbtn_SetAndUpgradeButton.Enabled = true;
            }
        }
        private void tsbtn_UpgradeDcuButton_Click(object sender, EventArgs e)
        {
            // Same flow again, naming dcuupgrade.ini and calling UpgradeDcu.
            tsbtn_UpgradeDcuButton.Enabled = false;
            try
            {
                if (MessageBox.Show("Are you sure to upgrade DCU?" + System.Environment.NewLine +
                    System.Environment.NewLine + "Notes:You'd best check the parameters is right at first." +
                    System.Environment.NewLine +
                    "Path:" + AppDomain.CurrentDomain.BaseDirectory.ToString() + "dcuupgrade.ini"
                    , "Dcu Upgrade", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Menu_Conn_Click(sender, e);

                if (!this.connectServer)
                {
                    RecvSubFormMessageState("Connect to DCU failed.", en_state.en_error);
                    return;
                }

                // The upgrade path reuses the Begin setting… status text.
                RecvSubFormMessageState("Begin setting…", en_state.en_tip);

                SmartSet.Forms.Dcu.QuickSetandUpgrade dcuOper = new SmartSet.Forms.Dcu.QuickSetandUpgrade(dlmsOper, true);
                dcuOper.UpgradeDcu();
                if (!string.IsNullOrEmpty(dcuOper.ErrorMessage.ToString()))
                {
                    RecvSubFormMessageState("DCU upgrade Failed:" + dcuOper.ErrorMessage.ToString(), en_state.en_error);
                }
                else
                {
                    RecvSubFormMessageState("DCU upgrade successfully", en_state.en_normal);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message, "Dcu Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                tsbtn_UpgradeDcuButton.Enabled = true;
            }
        }
        private void tsbtn_OpenFTPButton_Click(object sender, EventArgs e)
        {
            // Asks for confirmation and calls OpenFTP without connecting first and without posting
            // a status message; the item is re-enabled in finally.
            tsbtn_OpenFTPButton.Enabled = false;
            try
            {
                if (MessageBox.Show("Confirm to do FTP configuration?", "SmartSet Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SmartSet.Forms.Dcu.QuickSetandUpgrade dcuOper = new SmartSet.Forms.Dcu.QuickSetandUpgrade(dlmsOper, true);
                    dcuOper.OpenFTP();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                tsbtn_OpenFTPButton.Enabled = true;
            }
        }

        protected void AddToolStripButton_ENCS()
        {
            // Adds the ENCS button only when Global.IsShowENCS is set and no toolbar item already
            // has the text ENCS, so a second run of Load does not add another one here.
            if (Global.IsShowENCS)
            {
                foreach (ToolStripItem tsi in toolStrip1.Items)
                {
                    if (tsi.Text == "ENCS")
                    {
                        return;
                    }
                }
                // Count - 6 leaves the last six items after the button; with 20 items it goes to
                // index 14.
                this.toolStrip1.Items.Insert(this.toolStrip1.Items.Count - 6, this.CreateToolStripButton_ENCS());
            }
        }
        public ToolStripButton CreateToolStripButton_ENCS()
        {
            ToolStripButton toolbtn;
            toolbtn = new ToolStripButton();
            toolbtn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolbtn.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolbtn.ForeColor = System.Drawing.Color.Purple;
            toolbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtn.BackColor = System.Drawing.Color.LightCyan;
            toolbtn.Name = "toolbtn_ENCS";
            toolbtn.Size = new System.Drawing.Size(51, 36);
            toolbtn.Text = "ENCS";
            toolbtn.Click += new System.EventHandler(this.toolbtn_ENCS_Click);
            return toolbtn;
        }
        protected void toolbtn_ENCS_Click(object sender, EventArgs e)
        {
            // A tagged list item is used as it is, while a node must be a meter or a concentrator.
            // The window gets dlmsOper, this form and the device; unlike the Send Recv PDU menu
            // path, iConnectType is not changed here.
            DeviceClass device = null;

            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = ((DeviceClass)(CurrentItem.Tag));
            }
            else if (CurrentNode != null && CurrentNode.Tag != null &&
                CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
            {
                if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter &&
                    (CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Concentrator)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
            }

            if (device != null)
            {
                SmartSet.Tools.MeterENCSForm form = new SmartSet.Tools.MeterENCSForm(dlmsOper, this, device);
                OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                form.MonitorLog = false;
                this.OnSendData = new CommunicationLog(form.OnSendData);
                this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                form.ShowDialog();
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }


        protected void AddToolStripButton_NormaUnLockLock()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                // The two PDU strings are reloaded from [Other] on every call, whether or not the
                // buttons are shown. When a key is missing, the same defaults as the field
                // initialisers apply.
                bool IsShowNormaUnLockLock = cfgFile.ReadBool("Other", "IsShowNormaUnLockLock", false);
                PduNormaUnLockStart = cfgFile.ReadString("Other", "PduNormaUnLockStart", "FF 07 55");
                PduNormaLockEnd = cfgFile.ReadString("Other", "PduNormaLockEnd", "FF 07 10");
                if (IsShowNormaUnLockLock)
                {
                    this.CreateToolStripButton_NormaUnLockLock();
                }
            }
            finally
            {
                cfgFile = null;
            }
        }
        /// <summary>
        /// Each button is inserted at Count - 6 of the current total. With 12 items, Start goes to
        /// index 6, the count becomes 13, and End goes to index 7, directly after Start.
        /// </summary>
        public void CreateToolStripButton_NormaUnLockLock()
        {
            ToolStripButton toolbtn;
            toolbtn = new ToolStripButton();
            toolbtn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolbtn.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolbtn.ForeColor = System.Drawing.Color.Purple;
            toolbtn.ImageTransparentColor = System.Drawing.Color.LightGreen;
            toolbtn.BackColor = System.Drawing.Color.LightCyan;
            toolbtn.Name = "toolbtn_NormaUnLockStart";
            toolbtn.Size = new System.Drawing.Size(51, 36);
            toolbtn.Text = "Start";
            toolbtn.Click += new System.EventHandler(this.toolbtn_NormaUnLockStart_Click);
            this.toolStrip1.Items.Insert(this.toolStrip1.Items.Count - 6, toolbtn);

            ToolStripButton toolbtn1;
            toolbtn1 = new ToolStripButton();
            toolbtn1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolbtn1.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolbtn1.ForeColor = System.Drawing.Color.Purple;
            toolbtn1.ImageTransparentColor = System.Drawing.Color.LightPink;
            toolbtn1.BackColor = System.Drawing.Color.LightPink;
            toolbtn1.Name = "toolbtn_NormaLockEnd";
            toolbtn1.Size = new System.Drawing.Size(51, 36);
            toolbtn1.Text = "End";
            toolbtn1.Click += new System.EventHandler(this.toolbtn_NormaLockEnd_Click);
            this.toolStrip1.Items.Insert(this.toolStrip1.Items.Count - 6, toolbtn1);
        }

        /// <summary>
        /// 开始命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void toolbtn_NormaUnLockStart_Click(object sender, EventArgs e)
        {
            // Requires a selected meter or concentrator whose connected state is ConnectOk. It
            // then sends the configured start PDU through dlmsOper.DirectlySendAndRecvPdu and
            // shows the reply on the status line and in a message box. Any exception from the
            // exchange is reported on the status line as a Start Error.
            try
            {
                DeviceClass device = null;

                if (CurrentItem == null)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                if (CurrentItem != null && CurrentItem.Tag != null)
                {
                    device = ((DeviceClass)(CurrentItem.Tag));
                }
                else if (CurrentNode != null && CurrentNode.Tag != null &&
                    CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
                {
                    if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter &&
                    (CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Concentrator)
                    {
                        RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                        return;
                    }

                    device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
                }

                if (device != null)
                {
                    if (device.connected != ConnectResult.ConnectOk)
                    {
                        RecvSubFormMessageState("Please Connect to Meter at first.", en_state.en_warning);
                        return;
                    }
                    else
                    {
                        RecvSubFormMessageState("Start ..." + PduNormaUnLockStart, en_state.en_normal);
                        // Every character outside 0-9, a-f and A-F is stripped before sending, so
                        // spaced text such as AB CD goes out as ABCD.
                        string sendPdu = Regex.Replace(PduNormaUnLockStart, "[^0-9a-fA-F]", "");
                        // The reply passes through Global.OctetStringToAddSpace before it is
                        // shown.
                        string returnmsg = Global.OctetStringToAddSpace(dlmsOper.DirectlySendAndRecvPdu(sendPdu, true));
                        RecvSubFormMessageState("Start Success --" + returnmsg, en_state.en_normal);
                        MessageBox.Show("Start Success!", "SmartSet Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            catch (Exception E)
            {
                RecvSubFormMessageState("Start Error:" + E.Message.ToString(), en_state.en_error);
            }
        }
        /// <summary>
        ///结束命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void toolbtn_NormaLockEnd_Click(object sender, EventArgs e)
        {
            // Mirrors the start handler, using PduNormaLockEnd and End in its messages.
            try
            {
                DeviceClass device = null;

                if (CurrentItem == null)
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                    return;
                }

                if (CurrentItem != null && CurrentItem.Tag != null)
                {
                    device = ((DeviceClass)(CurrentItem.Tag));
                }
                else if (CurrentNode != null && CurrentNode.Tag != null &&
                    CurrentNode.Tag is SmartSet.Forms.Configure.DeviceClass)
                {
                    if ((CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Meter &&
                    (CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass).DeviceType != EN_DeviceType.dt_Concentrator)
                    {
                        RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                        return;
                    }

                    device = CurrentNode.Tag as SmartSet.Forms.Configure.DeviceClass;
                }

                if (device != null)
                {
                    if (device.connected != ConnectResult.ConnectOk)
                    {
                        RecvSubFormMessageState("Please Connect to Meter at first.", en_state.en_warning);
                        return;
                    }
                    else
                    {
                        RecvSubFormMessageState("End ..." + PduNormaLockEnd, en_state.en_normal);
                        // Applies the same hex-only filtering as the start command, so spacing in
                        // the INI value does not reach the device.
                        string sendPdu = Regex.Replace(PduNormaLockEnd, "[^0-9a-fA-F]", "");
                        string returnmsg = Global.OctetStringToAddSpace(dlmsOper.DirectlySendAndRecvPdu(sendPdu, true));
                        RecvSubFormMessageState("End Success --" + returnmsg, en_state.en_normal);
                        MessageBox.Show("End Success!", "SmartSet Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                }
            }
            catch (Exception E)
            {
                RecvSubFormMessageState("End Error:" + E.Message.ToString(), en_state.en_error);
            }
        }


        /// <summary>
        /// These menu items live as long as the window. The Add methods only set their text and
        /// handlers and add them, so later runs of Load reuse the same instances.
        /// </summary>
        protected System.Windows.Forms.ToolStripMenuItem tsmi_ImportMeterKey = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsmi_AbeleDownloadTariffFromKPay = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_Dcu = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_SetDcuButton = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_SetAndUpgradeButton = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_UpgradeDcuButton = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_OpenFTPButton = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_LogsOperate = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_DcuUpgradeSetForm = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_IvyImportFtpEispForm = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterGprsQuickSet = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterQuickSetDeviceAddress = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterResumeTransfer = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterRepeatedlyRead = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterCommunicationTest = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_Cetus02GetMeterKeyFromHES = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MultiBatchSetting = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterReadCompareTest = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_NormaPduTestForm = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_DataModelRightCheck = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterMbusClientCaptureTest = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterTransferTest = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_SMR5P1PortTest = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterSendRecvPduDirectly = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_NormaSendRecvPduDirectly = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterTransferBlock = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterPsBeryl06BatchForm = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_Beryl06KeyImportExportForm = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_Beryl06SetMeterKeyHistoryLogForm = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_Beryl06KeyImportForm = new System.Windows.Forms.ToolStripMenuItem();

        //批量获取功能---------------------------------------------------------------------------
        protected System.Windows.Forms.ToolStripMenuItem tsmi_BatchSettingParamExport = new System.Windows.Forms.ToolStripMenuItem();
        //保存所有参数到bin文件
        protected System.Windows.Forms.ToolStripMenuItem tsmi_BatchSettingParamSaveToBin = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsmi_MultiBatch = new System.Windows.Forms.ToolStripMenuItem();
        //批量设置功能----------------------------------------------------------------------------
        protected System.Windows.Forms.ToolStripMenuItem tsmi_BatchSettingParamSet = new System.Windows.Forms.ToolStripMenuItem();
        //批量读取-设置功能：读取，修改后再把修改过的参数设置到表中
        protected System.Windows.Forms.ToolStripMenuItem tsmi_BatchSettingParamReadSet = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsmi_SetUserTreeNodesItem = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsbtn_MeterPsForm_CepehusByXml = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsmi_TestTool = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsmi_DcuCheckTool = new System.Windows.Forms.ToolStripMenuItem();
        protected System.Windows.Forms.ToolStripMenuItem tsmi_ScriptSet = new System.Windows.Forms.ToolStripMenuItem();
        /// <summary>
        /// Default start and end PDUs, replaced by AddToolStripButton_NormaUnLockLock with the
        /// [Other] PduNormaUnLockStart and PduNormaLockEnd values.
        /// </summary>
        private string PduNormaUnLockStart = "FF 07 55";
        private string PduNormaLockEnd = "FF 07 10";

        #region 新增菜单章节
        /// <summary>
        /// The Modify Parameters context submenu. Add_Menu_ModifyOptionAfterConnect fills it, and
        /// contextMenuStrip1_Opening enables it only for a connected selDevice.
        /// </summary>
        protected ToolStripMenuItem Menu_ModifyOptionAfterConnect = new ToolStripMenuItem();
        protected ToolStripMenuItem Menu_ModifyOptionAfterConnect_Option = new ToolStripMenuItem();
        protected ToolStripMenuItem Menu_ModifyOptionAfterConnect_FrameCounter = new ToolStripMenuItem();
        protected ToolStripMenuItem Menu_ModifyOptionAfterConnect_DefaultKey = new ToolStripMenuItem();
        protected ToolStripMenuItem Menu_ModifyOptionAfterConnect_MeterDBKey = new ToolStripMenuItem();
        #endregion


        public OpalMainFormGPRS()
        {
            // Global.CapObjIndex is reset to 0 each time this window is constructed.
            InitializeComponent();
            Global.CapObjIndex = 0;
        }

        /// <summary>
        /// 简洁版特殊处理
        /// </summary>
        public void DealSimpleVersion()
        {
            // The edition branches form one else-if chain, so only the first matching edition
            // applies; the Camel check at the end runs in every case. Several branches clear
            // toolStrip1 and rebuild it from base-form buttons, which drops anything inserted
            // earlier, including the ENCS, Start/End and XML tool buttons. In the simple edition,
            // every main-menu item not named User is also removed.
            if (Global.isSimpleVersion)
            {
                // The index only moves past an item that is kept; after RemoveAt, the next item
                // has moved down to index i. With the items File, User and Help, the loop removes
                // File, keeps User at index 0, then removes Help, leaving only User.
                for (int i = 0; i < this.Mainmenu.Items.Count; )
                {
                    if (this.Mainmenu.Items[i].Name != "User")
                    {
                        this.Mainmenu.Items.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
                // Empties the toolbar from the front, then adds base-form buttons back in a fixed
                // order.
                while (toolStrip1.Items.Count > 0)
                {
                    toolStrip1.Items.RemoveAt(0);
                }
                toolStrip1.Items.Add(toolbtn_newmeter);
                toolStrip1.Items.Add(toolbtn_editmeter);
                toolStrip1.Items.Add(toolbtn_DelMeter);
                toolStrip1.Items.Add(toolStripSeparator1);
                toolStrip1.Items.Add(toolbtn_conn);
                toolStrip1.Items.Add(toolbtn_disconn);
                toolStrip1.Items.Add(toolStripSeparator4);
                toolStrip1.Items.Add(toolbtn_command);
                toolStrip1.Items.Add(toolbtn_config);
                toolStrip1.Items.Add(toolStripSeparator3);
                toolStrip1.Items.Add(toolbtn_exit);
                if (this.tc_Navigate.TabPages.Contains(this.tab_Device))
                {
                    this.tc_Navigate.TabPages.Remove(this.tab_Device);
                }
                toolbtn_NewDcu.Visible = false;
                tsmi_NewDcuII.Visible = false;
                tsmi_NewDcuOnDcu.Visible = false;
                tsmi_NewDcuIII.Visible = false;
                tsmi_SetMeterKey_ToDB.Visible = false;
                tsmi_SetMeterKey_ToMeter.Visible = false;

                Menu_Command.Visible = false;
                // The command button is relabelled because, in this edition, toolbtn_command_Click
                // opens the COM/TCP settings window.
                toolbtn_command.ToolTipText = "Com Port Setting";
            }
            else if (Global.IsRoseVersion_CustomOnlySetMAC)
            {
                // Rose custom build: only connect, disconnect, config and exit remain on the
                // toolbar, and the command menu is hidden.
                while (toolStrip1.Items.Count > 0)
                {
                    toolStrip1.Items.RemoveAt(0);
                }
                toolStrip1.Items.Add(toolbtn_conn);
                toolStrip1.Items.Add(toolbtn_disconn);
                toolStrip1.Items.Add(toolStripSeparator4);
                toolStrip1.Items.Add(toolbtn_config);
                toolStrip1.Items.Add(toolStripSeparator3);
                toolStrip1.Items.Add(toolbtn_exit);

                Menu_Command.Visible = false;
            }
            else if (Global.IsDolphinFCCVersion)
            {
                // Dolphin FCC build: the DCU new, edit and delete buttons replace the meter
                // buttons, and the concentrator context menu is hidden.
                while (toolStrip1.Items.Count > 0)
                {
                    toolStrip1.Items.RemoveAt(0);
                }
                toolStrip1.Items.Add(this.toolbtn_NewDcu);
                toolStrip1.Items.Add(this.toolbtn_EditDcu);
                toolStrip1.Items.Add(this.toolbtn_DelDcu);
                toolStrip1.Items.Add(toolStripSeparator1);
                toolStrip1.Items.Add(toolbtn_conn);
                toolStrip1.Items.Add(toolbtn_disconn);
                toolStrip1.Items.Add(toolStripSeparator4);
                toolStrip1.Items.Add(toolbtn_config);
                toolStrip1.Items.Add(toolStripSeparator3);
                toolStrip1.Items.Add(toolbtn_exit);

                Menu_Command.Visible = false;
                cms_Concentrator.Visible = false;
            }
            else if (Global.IsCetus02BEVVersion || Global.IsCetus02ETSVersion)
            {
                // Cetus02 BEV and ETS: the whole main menu bar is hidden, and the toolbar keeps
                // connect, disconnect, command, config and exit.
                this.Mainmenu.Visible = false;
                while (toolStrip1.Items.Count > 0)
                {
                    toolStrip1.Items.RemoveAt(0);
                }
                toolStrip1.Items.Add(toolbtn_conn);
                toolStrip1.Items.Add(toolbtn_disconn);
                toolStrip1.Items.Add(toolStripSeparator4);
                toolStrip1.Items.Add(toolbtn_command);
                toolStrip1.Items.Add(toolbtn_config);
                toolStrip1.Items.Add(toolStripSeparator3);
                toolStrip1.Items.Add(toolbtn_exit);
                if (this.tc_Navigate.TabPages.Contains(this.tab_Device))
                {
                    this.tc_Navigate.TabPages.Remove(this.tab_Device);
                }
                toolbtn_NewDcu.Visible = false;
                tsmi_NewDcuII.Visible = false;
                tsmi_NewDcuOnDcu.Visible = false;
                tsmi_NewDcuIII.Visible = false;
                tsmi_NewMeter.Visible = false;
                tsmi_EditMeter.Visible = false;
                tsmi_DelMeter.Visible = false;
                Menu_sep2.Visible = false;
                Menu_sep3.Visible = false;
                tsmi_SetMeterKey_ToDB.Visible = false;
                tsmi_SetMeterKey_ToMeter.Visible = false;
                Menu_Command.Visible = false;


                toolbtn_command.ToolTipText = "Com Port Setting";
            }
            else if (Global.IsCetus02VersionCustom || Global.ProjectVersion == "Bootis")
            {
                // Cetus02 custom and Bootis: the ENCS button is built here directly when enabled,
                // because the one AddToolStripButton_ENCS inserted earlier is cleared by this
                // rebuild. The navigation pane is hidden and its split panel collapsed and fixed.
                while (toolStrip1.Items.Count > 0)
                {
                    toolStrip1.Items.RemoveAt(0);
                }
                toolStrip1.Items.Add(toolbtn_newmeter);
                toolStrip1.Items.Add(toolbtn_editmeter);
                toolStrip1.Items.Add(toolbtn_DelMeter);
                toolStrip1.Items.Add(toolStripSeparator1);
                toolStrip1.Items.Add(toolbtn_conn);
                toolStrip1.Items.Add(toolbtn_disconn);
                toolStrip1.Items.Add(toolStripSeparator4);
                toolStrip1.Items.Add(toolbtn_config);
                if (Global.IsShowENCS)
                {
                    toolStrip1.Items.Add(this.CreateToolStripButton_ENCS());
                }
                toolStrip1.Items.Add(toolStripSeparator3);
                toolStrip1.Items.Add(toolbtn_exit);

                tc_Navigate.Visible = false;
                tc_Navigate.Parent.Width = 0;
                splitContainer2.Panel1MinSize = 0;
                splitContainer2.Panel1Collapsed = true;
                splitContainer2.IsSplitterFixed = true;


                toolbtn_NewDcu.Visible = false;
                tsmi_NewDcuII.Visible = false;
                tsmi_NewDcuOnDcu.Visible = false;
                tsmi_NewDcuIII.Visible = false;
                Menu_sep2.Visible = false;
                Menu_sep3.Visible = false;
                SubMenu_MeterPs.Visible = false;
                tsmi_SetMeterKey_ToDB.Visible = false;
                tsmi_SetMeterKey_ToMeter.Visible = false;
                Menu_Command.Visible = false;
            }
            else if (Global.IsBeryl06Version)
            {
                //按钮权限
                if (Global.userman.clientMacAddr != "1")
                {
                    // Beryl06 menu rights depend on clientMacAddr and the on-site flag. Any user
                    // other than "1" loses the user management, key and disconnect items. A "1"
                    // user on site keeps Tools but loses the same items. A "1" user off site has
                    // them all shown.
                    MenuItem_UserMan.Visible = false;
                    SubMenu_MeterPs.Visible = false;
                    tsmi_SetMeterKey_ToMeter.Visible = false;
                    SubMenu_DefaultKey.Visible = false;
                    menuItem_SendDisconnect.Visible = false;
                }
                else if (Global.IsBeryl06VersionOnSite && Global.userman.clientMacAddr == "1")
                {
                    MenuItem_UserMan.Visible = false;
                    this.tsmi_TestTool.Visible = true;
                    SubMenu_MeterPs.Visible = false;
                    tsmi_SetMeterKey_ToMeter.Visible = false;
                    SubMenu_DefaultKey.Visible = false;
                    menuItem_SendDisconnect.Visible = false;
                }
                else
                {
                    MenuItem_UserMan.Visible = true;
                    this.tsmi_TestTool.Visible = true;
                    SubMenu_MeterPs.Visible = false;
                    tsmi_SetMeterKey_ToMeter.Visible = true;
                    SubMenu_DefaultKey.Visible = true;
                    menuItem_SendDisconnect.Visible = true;
                }

                AddBeryl06Tools();

                // The batch read/set item is taken out of Tools for the same two groups that lose
                // the key items above.
                if (Global.userman.clientMacAddr != "1" || Global.IsBeryl06VersionOnSite)
                {
                    if (this.tsmi_TestTool != null && this.tsmi_TestTool.DropDownItems.Contains(tsmi_BatchSettingParamReadSet))
                    {
                        this.tsmi_TestTool.DropDownItems.Remove(tsmi_BatchSettingParamReadSet);
                    }
                }
            }
            else if (Global.IsLoadDcuConfigByXML)
            {
                // A build that loads the DCU configuration by XML hides the command and read
                // buttons instead of rebuilding the toolbar.
                toolbtn_command.Visible = false;
                toolbtn_read.Visible = false;
                toolbtn_readall.Visible = false;
            }

            // Applies after whichever edition branch ran, so Camel always hides the command
            // button.
            if (Global.ProjectVersion == "Camel")
            {
                toolbtn_command.Visible = false;
            }
        }
        protected override void toolbtn_command_Click(object sender, EventArgs e)
        {
            // In the simple and Cetus02 BEV/ETS builds, the command button opens the COM/TCP
            // settings window; in every other build it falls back to the base command handler.
            if (Global.isSimpleVersion || Global.IsCetus02BEVVersion || Global.IsCetus02ETSVersion)
            {
                SetComTcpIpForm form = new SetComTcpIpForm(dlmsOper);
                form.ShowDialog();
            }
            else
            {
                Menu_Command_Click(sender, e);
            }
        }

        /// <summary>
        /// 主界面加载完之后
        /// </summary>
        private void OpalMainFormGPRS_Load(object sender, EventArgs e)
        {
            // Strips any existing " -" plus ProjectVersion suffix before appending it, so repeated
            // runs do not stack the suffix: a title of Main -X becomes Main and then Main -X
            // again.
            string tmp = " -" + Global.ProjectVersion;
            this.Text = this.Text.Replace(tmp, "") + tmp;
            // Menus and toolbar items are built only at run time; the designer shows the bare
            // form.
            if (!this.DesignMode)
            {
                InitToolStrip();
                InitContextMenu();

                // The XML script tool's button, after the command button as in Tallenor's main form;
                // only user levels 2 and 3 may use it.
                ToolStripButton toolbtn = new ToolStripButton();
                toolbtn.Size = new System.Drawing.Size(36, 36);
                toolbtn.Image = Properties.Resources.Develop.ToBitmap();
                toolbtn.ImageScaling = ToolStripItemImageScaling.None;
                toolbtn.ToolTipText = "XmlConfig Tool";
                toolbtn.Click += new System.EventHandler(this.xmlConfigButton_Click);
                // The XML tool is placed after toolbtn_command, behind a separator. If the command
                // button is not on the toolbar, IndexOf returns -1 and both items land at the
                // start.
                int index = this.toolStrip1.Items.IndexOf(toolbtn_command);
                this.toolStrip1.Items.Insert(index + 1, new ToolStripSeparator());
                this.toolStrip1.Items.Insert(index + 2, toolbtn);
                // Enabled only for user levels 2 and 3; other users see the button greyed out.
                toolbtn.Enabled = Global.userman.UserLevel == 2 || Global.userman.UserLevel == 3;
                AddImportMeterKeyItem();
                AddAbeleDownloadTariffFromKPayItem();
                AddTestToolsItem();
                //增加dcu升级
                AddSetAndUpgradeDcuButton();
                Add_tsbtn_DcuUpgradeSetForm();
                Add_tsbtn_MeterGprsQuickSet();
                Add_tsbtn_MeterQuickSetDeviceAddress();
                Add_tsbtn_MeterResumeTransfer();
                Add_tsbtn_MeterTransferBlock();
                Add_tsbtn_MeterRepeatedlyRead();
                Add_tsbtn_LogsOperate();
                Add_tsbtn_MeterCommunicationTest();
                Add_tsbtn_MultiBatchSetting();
                Add_tsbtn_MeterReadCompareTest();
                Add_tsbtn_DataModelRightCheck();
                Add_tsbtn_MeterMbusClientCaptureTest();
                Add_tsbtn_MeterTransferTest();
                Add_tsbtn_SMR5P1PortTest();
                Add_tsbtn_MeterSendRecvPduDirectly();
                Add_tsbtn_NormaSendRecvPduDirectly();
                Add_tsbtn_NormaPduTestForm();
                Add_tsbtn_IvyImportFtpEispForm();

                //简洁版特殊处理
                DealSimpleVersion();
                // DealSimpleVersion, just above, runs after the Tools entries are added, so in the
                // simple edition it strips the Tools menu as well; the Add calls from here on put
                // tsmi_TestTool back only if one of their own flags is on. The toolbar buttons
                // inserted next go into the already rebuilt toolbar, so their Count-based
                // positions are counted against it.
                Add_ToolStripButton_MeterGprsQuickSet();
                Add_ToolStripButton_MeterQuickSetDeviceAddress_Opal();
                Add_ToolStripButton_MeterTransferMany();
                Add_ToolStripButton_MeterTransferMany_Cetus02Custom();
                Add_ToolStripButton_MeterTransferMany27_Cetus02Custom();
                AddBatchReadbyTreeNodesItem();
                AddMultiBatchTreeNodesItem();
                AddBatchSetbyTreeNodesItem();
                AddBatchReadSetbyTreeNodesItem();
                AddBatchSaveToBinbyTreeNodesItem();
                AddSetUserTreeNodesItem();
                Add_tsbtn_MeterPsForm_CepehusByXml();
                AddScriptSetButton();
                LoadProjectOptions();
                LoadSmallTool();
                // Set enabled at the end of setup; ReadToolBtnEnable recalculates it from the
                // selection whenever it runs.
                toolbtn_command.Enabled = true;
                // Runs after all items have been added, so whatever it applies to the form's items
                // also covers the ones added above.
                Global.InitFormLanguage(this);
            }
            // Outside the DesignMode test: a project version containing Leo gets a new window
            // title, an Export Meters entry in the new-device context menu and a welcome message
            // on the status line.
            if (Global.ProjectVersion.Contains("Leo"))
            {
                this.Text = "BelriDor";
                ToolStripMenuItem ExportMetersButton = new ToolStripMenuItem();
                ExportMetersButton.Text = Lang.Get("Export Meters");
                ExportMetersButton.Click += ExportMetersButton_Click;
                cms_NewDevice.Items.Add(ExportMetersButton);

                RecvSubFormMessage(Lang.Get("Welcome to BelriDor"));
            }
        }

        private void ExportMetersButton_Click(object sender, EventArgs e)
        {
            // Writes one row per entry of frontDevice.meterTable into an eleven-column table and
            // passes it to NPOIExportExcel.WriteToExcel with the sheet name sheet1. Any exception
            // goes to the status line as an error.
            try
            {
                SaveFileDialog file = new SaveFileDialog();
                file.FileName = "MeterInfo";
                file.Filter = "Excel File|*.xlsx|ExcelFile|*.xls";
                if (file.ShowDialog() == DialogResult.OK)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Name");
                    dt.Columns.Add("DeviceNo");
                    dt.Columns.Add("AccountNo");
                    dt.Columns.Add("Address");
                    dt.Columns.Add("Area");
                    dt.Columns.Add("Concentrator");
                    dt.Columns.Add("SapId/UpperAddr");
                    dt.Columns.Add("LowerAddr");
                    dt.Columns.Add("ipAddr");
                    dt.Columns.Add("port");
                    dt.Columns.Add("IsTel");

                    // Rows follow the dictionary's enumeration order, not the tree order.
                    foreach (DictionaryEntry dict in frontDevice.meterTable)
                    {
                        DeviceClass device = (DeviceClass)dict.Value;
                        DataRow row = dt.NewRow();
                        // Values are assigned by position and must match the column order above.
                        // areaID and concentratorID are written with ToString, and IsTel is "True"
                        // only when remoteConnType equals 8.
                        row.ItemArray = new string[]{
                            device.Name,device.DeviceNo,device.AccountNo,device.Address,device.areaID.ToString(),
                            device.concentratorID.ToString(),device.UpperAddr,device.LowerAddr,device.ipAddr,
                            device.port,device.remoteConnType == 8 ? "True":"False"
                        };
                        dt.Rows.Add(row);
                    }
                    NPOIExportExcel.WriteToExcel(dt, file.FileName, "sheet1");

                    RecvSubFormMessage(Lang.Get("Export success"));
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        protected virtual void LoadSmallTool()
        {
            // Scans the subfolders of SmallTool in the program folder. A folder Foo becomes a
            // Tools entry only if it contains Foo\Foo.exe, and the exe path is kept in the item's
            // Tag. Entries go into tsmi_TestTool's drop-down even when Tools is not on the main
            // menu.
            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "SmallTool")) { return; }
            DirectoryInfo direcInfo = null;
            string[] subdirect = System.IO.Directory.GetDirectories(AppDomain.CurrentDomain.BaseDirectory + "SmallTool");
            foreach (string path in subdirect)
            {
                direcInfo = new DirectoryInfo(path);
                if (File.Exists(direcInfo.FullName + "\\" + direcInfo.Name + ".exe"))
                {
                    ToolStripMenuItem tem = new ToolStripMenuItem();
                    tem.Text = direcInfo.Name;
                    tem.Tag = direcInfo.FullName + "\\" + direcInfo.Name + ".exe";
                    tem.Click += new EventHandler(SmallToolToolStripButton_Click);
                    this.tsmi_TestTool.DropDownItems.Add(tem);
                }
            }

        }

        protected virtual void SmallToolToolStripButton_Click(object sender, EventArgs e)
        {
            // Starts the program stored in the clicked item's Tag; a failure to start it is
            // reported in a message box.
            string exec = (sender as ToolStripMenuItem).Tag as string;
            try
            {
                System.Diagnostics.Process.Start(exec);
            }
            catch (Exception ex)
            {

                MessageBox.Show("Unable to run software:" + ex.Message);
            }
        }


        /// <summary>
        /// A user change reruns the whole load, which applies the edition trimming, so per-user
        /// menu rules are applied again.
        /// </summary>
        protected override void InitMainShow_ChangeUser()
        {
            OpalMainFormGPRS_Load(null, null);
        }

        private void xmlConfigButton_Click(object sender, EventArgs e)
        {
            // Reuses the open XML tool window when one exists and has not been disposed; otherwise
            // it creates a centred one. Both paths show the window modelessly and bring it to the
            // front.
            if (xmlConfigForm != null && !xmlConfigForm.IsDisposed)
            {
                xmlConfigForm.Show();
                xmlConfigForm.BringToFront();
            }
            else
            {
                xmlConfigForm = new Main3();
                xmlConfigForm.StartPosition = FormStartPosition.CenterScreen;
                xmlConfigForm.Show();
                xmlConfigForm.BringToFront();
            }
        }
        private void InitToolStrip()
        {
            // ENCS is added before the Start/End buttons. With 20 items, ENCS takes index 14, the
            // count becomes 21, and Start and End then land at indexes 15 and 16.
            AddToolStripButton_ENCS();
            AddToolStripButton_NormaUnLockLock();
        }
        private void InitContextMenu()
        {
            // Hides the base Read entry and adds the Modify Parameters submenu.
            Menu_Read.Visible = false;
            Add_Menu_ModifyOptionAfterConnect();
        }

        #region Menu
        protected void Add_Menu_ModifyOptionAfterConnect()
        {
            BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                // When [Other] IsShowModifyOptionAfterConnect is true, this builds the four-entry
                // submenu and adds it to cms_ListView. Each entry edits a setting in a dialog and
                // then reconnects the selected device through ModifyConnectParameter.
                if (cfgFile.ReadBool("Other", "IsShowModifyOptionAfterConnect", false))
                {
                    this.Menu_ModifyOptionAfterConnect.Name = "Menu_ModifyOptionAfterConnect";
                    this.Menu_ModifyOptionAfterConnect.Size = new System.Drawing.Size(178, 22);
                    this.Menu_ModifyOptionAfterConnect.Tag = "";
                    this.Menu_ModifyOptionAfterConnect.Text = "Modify Parameters";

                    this.Menu_ModifyOptionAfterConnect_Option.Name = "Menu_ModifyOptionAfterConnect_Option";
                    this.Menu_ModifyOptionAfterConnect_Option.Size = new System.Drawing.Size(178, 22);
                    this.Menu_ModifyOptionAfterConnect_Option.Tag = "";
                    this.Menu_ModifyOptionAfterConnect_Option.Text = "Option-Security Setup";
                    this.Menu_ModifyOptionAfterConnect_Option.Click -= new System.EventHandler(this.Menu_ModifyOptionAfterConnect_Option_Click);
                    this.Menu_ModifyOptionAfterConnect_Option.Click += new System.EventHandler(this.Menu_ModifyOptionAfterConnect_Option_Click);
                    this.Menu_ModifyOptionAfterConnect_FrameCounter.Name = "Menu_ModifyOptionAfterConnect_FrameCounter";
                    this.Menu_ModifyOptionAfterConnect_FrameCounter.Size = new System.Drawing.Size(178, 22);
                    this.Menu_ModifyOptionAfterConnect_FrameCounter.Tag = "";
                    this.Menu_ModifyOptionAfterConnect_FrameCounter.Text = "Frame Counter";
                    this.Menu_ModifyOptionAfterConnect_FrameCounter.Click -= new System.EventHandler(this.Menu_ModifyOptionAfterConnect_FrameCounter_Click);
                    this.Menu_ModifyOptionAfterConnect_FrameCounter.Click += new System.EventHandler(this.Menu_ModifyOptionAfterConnect_FrameCounter_Click);
                    this.Menu_ModifyOptionAfterConnect_DefaultKey.Name = "Menu_ModifyOptionAfterConnect_DefaultKey";
                    this.Menu_ModifyOptionAfterConnect_DefaultKey.Size = new System.Drawing.Size(178, 22);
                    this.Menu_ModifyOptionAfterConnect_DefaultKey.Tag = "";
                    this.Menu_ModifyOptionAfterConnect_DefaultKey.Text = "Default Key";
                    this.Menu_ModifyOptionAfterConnect_DefaultKey.Click -= new System.EventHandler(this.Menu_ModifyOptionAfterConnect_DefaultKey_Click);
                    this.Menu_ModifyOptionAfterConnect_DefaultKey.Click += new System.EventHandler(this.Menu_ModifyOptionAfterConnect_DefaultKey_Click);
                    this.Menu_ModifyOptionAfterConnect_MeterDBKey.Name = "Menu_ModifyOptionAfterConnect_MeterDBKey";
                    this.Menu_ModifyOptionAfterConnect_MeterDBKey.Size = new System.Drawing.Size(178, 22);
                    this.Menu_ModifyOptionAfterConnect_MeterDBKey.Tag = "";
                    this.Menu_ModifyOptionAfterConnect_MeterDBKey.Text = "Meter Key(DB)";
                    this.Menu_ModifyOptionAfterConnect_MeterDBKey.Click -= new System.EventHandler(this.Menu_ModifyOptionAfterConnect_MeterDBKey_Click);
                    this.Menu_ModifyOptionAfterConnect_MeterDBKey.Click += new System.EventHandler(this.Menu_ModifyOptionAfterConnect_MeterDBKey_Click);

                    this.Menu_ModifyOptionAfterConnect.DropDownItems.Add(this.Menu_ModifyOptionAfterConnect_Option);
                    this.Menu_ModifyOptionAfterConnect.DropDownItems.Add(this.Menu_ModifyOptionAfterConnect_FrameCounter);
                    this.Menu_ModifyOptionAfterConnect.DropDownItems.Add(this.Menu_ModifyOptionAfterConnect_DefaultKey);
                    this.Menu_ModifyOptionAfterConnect.DropDownItems.Add(this.Menu_ModifyOptionAfterConnect_MeterDBKey);

                    this.cms_ListView.Items.Add(this.Menu_ModifyOptionAfterConnect);
                }
            }
            catch 
            {
            }
        }

        protected void Menu_ModifyOptionAfterConnect_Option_Click(object sender, EventArgs e)
        {
            // tabPage1 is removed from the option form before it is shown. On OK, the selected
            // device is reconnected with the new settings, whichever way it was selected.
            OptionGPRSForm form = GetOptionForm();
            form.tabControl1.TabPages.Remove(form.tabPage1);
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (CurrentItem != null && CurrentItem.Tag != null)
                {
                    DeviceClass dev = ((DeviceClass)(CurrentItem.Tag));
                    ModifyConnectParameter(selDevice);
                }
                else if (CurrentNode != null && selDevice != null)
                {
                    ModifyConnectParameter(selDevice);
                }
            }
        }
        protected void Menu_ModifyOptionAfterConnect_FrameCounter_Click(object sender, EventArgs e)
        {
            // After OK, the device is reconnected and Global.FrameCounter is written to the log.
            // The ] in the time format is not a format character, so it is copied literally after
            // the seconds.
            SetFrameCounterForm form = new SetFrameCounterForm(dlmsOper);
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (CurrentItem != null && CurrentItem.Tag != null)
                {
                    DeviceClass dev = ((DeviceClass)(CurrentItem.Tag));
                    ModifyConnectParameter(selDevice);
                }
                else if (CurrentNode != null && selDevice != null)
                {
                    ModifyConnectParameter(selDevice);
                }
                _log.WriteLog(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss]") + " Set Frame Counter by User in Form." + "(FrameCounter=" + Global.FrameCounter + ")");
            }
        }
        protected void Menu_ModifyOptionAfterConnect_DefaultKey_Click(object sender, EventArgs e)
        {
            // Cetus02 uses the DefaultKey32Form subclass. The reconnect runs whatever the dialog
            // returns, unlike the option and frame counter entries, which require OK.
            DefaultKeyForm form = null;
            if (Global.IsCetus02Version)
            {
                form = new DefaultKey32Form();
            }
            else
            {
                form = new DefaultKeyForm();
            }
            form.ShowDialog();

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DeviceClass dev = ((DeviceClass)(CurrentItem.Tag));
                ModifyConnectParameter(selDevice);
            }
            else if (CurrentNode != null && selDevice != null)
            {
                ModifyConnectParameter(selDevice);
            }

        }
        protected void Menu_ModifyOptionAfterConnect_MeterDBKey_Click(object sender, EventArgs e)
        {
            MeterKeyDbForm form = null;
            if (Global.IsCetus02Version)
            {
                form = new MeterKeyDb32Form();
            }
            else
            {
                form = new MeterKeyDbForm();
            }

            // The key form is given the meter number from GetMeterNoForKey(CurrentItem) before it
            // opens; as with the default key entry, the reconnect ignores the dialog result.
            form.meterNo = GetMeterNoForKey(CurrentItem);
            form.ShowDialog();

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DeviceClass dev = ((DeviceClass)(CurrentItem.Tag));
                ModifyConnectParameter(selDevice);
            }
            else if (CurrentNode != null && selDevice != null)
            {
                ModifyConnectParameter(selDevice);
            }
        }
        #endregion
        protected bool ModifyConnectParameter(DeviceClass device)
        {
            // A null device returns true without doing anything. Otherwise MAC address and key
            // data are loaded for the device, iConnectType is set to 1 around device.connect and
            // back to 0 afterwards, and any exception is shown and returns false. The cursor is
            // restored in finally.
            if (device != null)
            {
                RecvSubFormMessageState("Modifying......", en_state.en_normal);
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                try
                {
                    Global.PopulateMacAddrToBLLLayer(dlmsOper, device.DeviceType);
                    this.PopulateMeterKeys(device);

                    dlmsOper.GetClassDLMS.iConnectType = 1;
                    device.connect(dlmsOper, Global.commType);
                    RecvSubFormMessageState("Parameters sets OK.", en_state.en_normal);
                    dlmsOper.GetClassDLMS.iConnectType = 0;
                }
                catch (Exception E)
                {
                    RecvSubFormMessageState(E.Message, en_state.en_error);
                    return false;
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            return true;
        }

        protected override void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs the base opening logic first, then enables Modify Parameters only for a
            // selected device whose state is ConnectOk.
            base.contextMenuStrip1_Opening(sender, e);
            Menu_ModifyOptionAfterConnect.Enabled = (selDevice != null && selDevice.connected == ConnectResult.ConnectOk);
        }
        protected override ContainForm GetConfigForm()
        {
            // Returns null when no tagged list item is selected. With IsShowChooseSpPPForm set,
            // the user picks a meter type that selects an XML file, and the XML form is used only
            // if that file exists; cancelling the choice returns null. Otherwise, a per-user XML
            // list selects OpalConfigForm, the Camel project and a per-user XML exception both
            // return null, and every other case gets the base ConfigForm.
            ContainForm form = null;
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                if (Global.IsShowChooseSpPPForm)
                {
                    ChooseSpPPForm chooseSpPPForm = new ChooseSpPPForm();
                    if (chooseSpPPForm.ShowDialog() == DialogResult.OK)
                    {
                        // Tiger05_SP, Tiger05_PP and Tiger07_SP each have their own file, and any
                        // other type uses the 05PP file.
                        switch(Global.TigerMeterType)
                        {
                            case EN_TigerMeterType.Tiger05_SP:
                                Global.XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionLists_05SP.xml";
                                break;
                            case EN_TigerMeterType.Tiger05_PP:
                                Global.XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionLists_05PP.xml";
                                break;
                            case EN_TigerMeterType.Tiger07_SP:
                                Global.XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionLists_07SP.xml";
                                break;
                            default:
                                Global.XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionLists_05PP.xml";
                                break;
                        }

                        if (File.Exists(Global.XMLFunctionListsFilePath))
                        {
                            opalMeterClass = new OpalMeterClass();
                            opalMeterClass.DeviceNo = ((DeviceClass)CurrentItem.Tag).DeviceNo;
                            form = new OpalConfigForm(opalMeterClass, dlmsOper);
                            form.MonitorLog = false;
                            form.Text = "(" + opalMeterClass.DeviceNo + ") Configuration";
                            OnSendData = new CommunicationLog(form.OnSendData);
                            OnReceiveData = new CommunicationLog(form.OnReceiveData);
                        }
                        else
                        {
                            form = new ConfigForm(CurrentMeter, dlmsOper, _log, pcconfigmanager, appconfig, dataexchange);
                        }
                    }
                }
                else if (Global.LoadXMLFunctionListsByUser())
                {
                    opalMeterClass = new OpalMeterClass();
                    opalMeterClass.DeviceNo = ((DeviceClass)CurrentItem.Tag).DeviceNo;
                    form = new OpalConfigForm(opalMeterClass, dlmsOper);
                    form.MonitorLog = false;
                    form.Text = "(" + opalMeterClass.DeviceNo + ") Configuration";
                    OnSendData = new CommunicationLog(form.OnSendData);
                    OnReceiveData = new CommunicationLog(form.OnReceiveData);
                }
                else if (Global.ProjectVersion == "Camel")
                {
                    return null;
                }
                else if (Global.LoadXMLFunctionListsByUserException())
                {
                    return null;
                }
                else
                {
                    form = new ConfigForm(CurrentMeter, dlmsOper, _log, pcconfigmanager, appconfig, dataexchange);
                }
            }
            return form;
        }


        protected override UserManForm GetUserManForm()
        {
            // Both user-management windows are OpalUserManForm instances that differ only in the
            // number passed to the constructor.
            return new OpalUserManForm(3100);
        }
        protected override UserManForm GetGroupManForm()
        {
            return new OpalUserManForm(3200);
        }

        protected override void ReadToolBtnEnable()
        {
            // Read is enabled only for a selected concentrator, and Read All never. The command
            // button needs a connected concentrator, except in the simple and Cetus02 BEV/ETS
            // builds, where it is always enabled because it opens the COM/TCP settings window
            // there.
            toolbtn_read.Enabled = selDevice != null && selDevice.DeviceType == EN_DeviceType.dt_Concentrator;
            toolbtn_readall.Enabled = false;
            toolbtn_command.Enabled = (selDevice != null) && (selDevice.connected == ConnectResult.ConnectOk) && selDevice.DeviceType == EN_DeviceType.dt_Concentrator;
            if (Global.isSimpleVersion || Global.IsCetus02BEVVersion || Global.IsCetus02ETSVersion)
            {
                toolbtn_command.Enabled = true;
            }
        }
        protected override void ConfigToolBtnEnable()
        {
            // Config is always enabled, except in the simple edition, where it needs a selected
            // device that is connected or has a configuration file loaded.
            toolbtn_config.Enabled = true; 
            if (Global .isSimpleVersion)
                toolbtn_config.Enabled = (selDevice != null) && (selDevice.connected == ConnectResult.ConnectOk || this.isLoadConfigFile == true);
        }
        protected override OptionGPRSForm GetOptionForm()
        {
            // The first match wins: HLS67 general protection, then Abele, then SMR5 or Cusk01
            // keypad, then Cetus02, then the CGI option flag (split into Deer/Opal and the rest),
            // then the Ivory/Dory HK subtypes, and finally OpalOptionGPRSForm. For example, a
            // build with both IsAbeleVersion and IsCetus02Version set gets CGIOptionFormEx,
            // because Abele is tested first.
            if (Global.bOption_HLS67_GeneralProtection)
            {
                return new CGI.CGIOptionHLS67_GeneralProtectionForm(dlmsOper);
            }
            else
            {
                if (Global.IsAbeleVersion)
                {
                    return new CGI.CGIOptionFormEx(dlmsOper );
                }
                else
                {
                    if (Global.IsSMR5Version || Global.IsCusk01KeypadVersion)
                    {
                        return new CGI.CGIOptionHLS67Form(dlmsOper);
                    }
                    else if (Global.IsCetus02Version)
                    {
                        return new CGI.CGIOptionHLS67_GeneralProtectionForm(dlmsOper);
                    }
                    else
                    {
                        if (Global.bCGIOptionForm)
                        {
                            if (Global.IsDeerVersion || Global.IsOpalVersion)
                            {
                                return new CGI.CGIOptionFormEx(dlmsOper);
                            }
                            else
                            {
                                return new CGI.CGIOptionForm(dlmsOper);
                            }
                        }
                        else
                        {
                            if (Global.meterSubType == EN_MeterSubType.ms_IvoryHK || Global.meterSubType == EN_MeterSubType.ms_DoryHK)
                            {
                                return new CGI.CGIOptionForm(dlmsOper);
                            }
                            else
                            {
                                return new OpalOptionGPRSForm(dlmsOper);
                            }
                        }
                    }
                }
            }
        }

        protected override void SaveMeterKeyToDb(DeviceClass device, string MechName, string acskey)
        {
            // With IsPublicConnFirst set, the base implementation handles the key. Otherwise a
            // low-level mechanism saves an LLS key, and a high-level one saves an upgrade key for
            // user level 3 and an HLS unicast key for every other level. Any other mechanism name,
            // or a null device, saves nothing.
            if (Global.IsPublicConnFirst)
            {
                base.SaveMeterKeyToDb(device, MechName, acskey);
                return;
            }

            if (device != null)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)
                {
                    SmartSet.Forms.DbAcs.DbAcsClass.SaveLLSKeyToDB(device.DeviceNo, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)
                {
                    if (Global.userman.UserLevel == 2)
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(device.DeviceNo, acskey, EN_KeyType.kt_HLSKey_Unicast);
                    }
                    else if (Global.userman.UserLevel == 3)
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(device.DeviceNo, acskey, EN_KeyType.kt_UpgradeKey);
                    }
                    else
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(device.DeviceNo, acskey, EN_KeyType.kt_HLSKey_Unicast);
                    }
                }
            }
        }

        protected override void PopulateMeterKeys(DeviceClass device)
        {
            // For a concentrator in the Plum project, up to eight [DCUDefaultKey] entries named
            // prefix+0 to prefix+7 are AES128-decrypted into Global fields: 0 KEK, 1 LLS, 2 HLS
            // unicast, 3 E, 4 A, 5 B, 6 HLS global, 7 upgrade. A missing entry leaves its field
            // unchanged. MainForm_PopulateMeterKeys then runs for every device.
            if (device.DeviceType == EN_DeviceType.dt_Concentrator && Global.ProjectVersion=="Plum")
            {
                string _skeybox = Global.GetDefaultKeyPrefix();

                BLL.IniFile cfgFile = new BLL.IniFile(Global.ConfigIniFilePath);
                if (cfgFile.ValueExists("DCUDefaultKey", _skeybox + "0"))
                {
                    Global.sKEK = EncryDecryLib.EncryDecry.AES128Decrypt(cfgFile.ReadString("DCUDefaultKey", _skeybox + "0", ""));
                }
                if (cfgFile.ValueExists("DCUDefaultKey", _skeybox + "1"))
                {
                    Global.sLlsKey = EncryDecryLib.EncryDecry.AES128Decrypt(cfgFile.ReadString("DCUDefaultKey", _skeybox + "1", ""));
                }
                if (cfgFile.ValueExists("DCUDefaultKey", _skeybox + "2"))
                {
                    Global.sHlsUnicastKey = EncryDecryLib.EncryDecry.AES128Decrypt(cfgFile.ReadString("DCUDefaultKey", _skeybox + "2", ""));
                }
                if (cfgFile.ValueExists("DCUDefaultKey", _skeybox + "3"))
                {
                    Global.sEKey = EncryDecryLib.EncryDecry.AES128Decrypt(cfgFile.ReadString("DCUDefaultKey", _skeybox + "3", ""));
                }
                if (cfgFile.ValueExists("DCUDefaultKey", _skeybox + "4"))
                {
                    Global.sAKey = EncryDecryLib.EncryDecry.AES128Decrypt(cfgFile.ReadString("DCUDefaultKey", _skeybox + "4", ""));
                }
                if (cfgFile.ValueExists("DCUDefaultKey", _skeybox + "5"))
                {
                    Global.sBKey = EncryDecryLib.EncryDecry.AES128Decrypt(cfgFile.ReadString("DCUDefaultKey", _skeybox + "5", ""));
                }
                if (cfgFile.ValueExists("DCUDefaultKey", _skeybox + "6"))
                {
                    Global.sHlsGlobalKey = EncryDecryLib.EncryDecry.AES128Decrypt(cfgFile.ReadString("DCUDefaultKey", _skeybox + "6", ""));
                }
                if (cfgFile.ValueExists("DCUDefaultKey", _skeybox + "7"))
                {
                    Global.sUpgradeKey = EncryDecryLib.EncryDecry.AES128Decrypt(cfgFile.ReadString("DCUDefaultKey", _skeybox + "7", ""));
                }
                
            }
            Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);

        }
        protected override void SetDeviceKeyToDevice(EN_DeviceType deviceType)
        {
            // Requires a tagged list item and a logged-in user. A concentrator gets MeterPsForm
            // with the device type. A meter gets the Ivory, Ivy/Rose or Beryl06 window by edition;
            // if none applies, user level 2 gets MeterPs32Form for Cetus02 and MeterPsForm
            // otherwise, level 3 gets UpgradeKeyForm, and other levels get no window.
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                if (Global.userman != null)
                {
                    MeterPsForm form1 = null;
                    Smet1MeterPsForm form2 = null;
                    if (deviceType == EN_DeviceType.dt_Concentrator)
                    {
                        form1 = new MeterPsForm(dlmsOper, ((MeterClass)((DeviceClass)CurrentItem.Tag)), deviceType);
                    }
                    else if (Global.IsIvoryVersion)
                    {
                        form1 = new MeterPsIvoryForm(dlmsOper, ((MeterClass)((DeviceClass)CurrentItem.Tag)));
                    }
                    else if (Global.IsIvyVersion || Global.IsRoseVersion)
                    {
                        form1 = new MeterPsIvyForm(dlmsOper, ((MeterClass)((DeviceClass)CurrentItem.Tag)));
                    }
                    else if (Global.IsBeryl06Version)
                    {
                        form1 = new MeterPsBeryl06Form(dlmsOper, ((MeterClass)((DeviceClass)CurrentItem.Tag)));
                    }
                    else if (Global.userman.UserLevel == 2)
                    {
                        if (Global.IsCetus02Version)
                        {
                            form1 = new MeterPs32Form(dlmsOper, ((MeterClass)((DeviceClass)CurrentItem.Tag)));
                        }
                        else
                        {
                            form1 = new MeterPsForm(dlmsOper, ((MeterClass)((DeviceClass)CurrentItem.Tag)));
                        }
                    }
                    else if (Global.userman.UserLevel == 3)
                    {
                        form1 = new UpgradeKeyForm(dlmsOper, ((MeterClass)((DeviceClass)CurrentItem.Tag)));
                    }

                    if (form1 != null)
                    {
                        form1.ShowDialog();
                    }
                    if (form2 != null)
                    {
                        form2.ShowDialog();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container when disposing, then lets the base form release
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer setup: loads imageList1 from resources, names image keys 0 to 18, sets the
        /// client size and hooks Load to OpalMainFormGPRS_Load, where all the menus and buttons
        /// above are built.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpalMainFormGPRS));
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
            // OpalMainFormGPRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(933, 569);
            this.Name = "OpalMainFormGPRS";
            this.Load += new System.EventHandler(this.OpalMainFormGPRS_Load);
            this.Controls.SetChildIndex(this.splitContainer2, 0);
            this.tc_Navigate.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnl_Site.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }

}

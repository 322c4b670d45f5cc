/*
 * Main GPRS window that reuses the MainFormGPRS shell and changes how configuration, user
 * management, options, toolbar state and meter-key storage behave. The constructor sends every
 * DLMS send and receive frame to RecvSendData and RecvReceivedData. These handlers log the frame,
 * signal progress and pass it on to the OnSendData and OnReceiveData delegates. GetConfigForm
 * points those delegates at a new OpalConfigForm when user function lists load. So traffic reaches
 * that form only after GetConfigForm has created it.
 */
using AccessRight;
using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.Opal;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using Utils;

namespace SmartSet
{
    public class AmberNewMainFormGPRS : MainFormGPRS
    {
        public AmberNewMainFormGPRS()
        {
            InitializeComponent();

            // Until GetConfigForm builds an OpalConfigForm, the forwarding delegates are null, so
            // frames are only logged and reported as progress.
            this.dlmsOper.GetClassDLMS.OnSendData = new CommunicationLog(RecvSendData);
            this.dlmsOper.GetClassDLMS.OnReceivedData = new CommunicationLog(RecvReceivedData);
            // Resets the shared Global.CapObjIndex to zero each time this form is constructed.
            Global.CapObjIndex = 0;
            this.AddSetKeyMenuItem();
        }

        /// <summary>
        /// Sets up the Import meter key item and appends it to the Options drop-down; a click opens
        /// ImportMeterKey as a modal dialog.
        /// </summary>
        private void AddImportMeterKeyItem()
        {
            this.tsmi_ImportMeterKey.Name = "importMeterKeyToolStripMenuItem";
            this.tsmi_ImportMeterKey.Size = new System.Drawing.Size(145, 22);
            this.tsmi_ImportMeterKey.Text = "&Import meter key";
            this.tsmi_ImportMeterKey.Click += new System.EventHandler(this.tsmi_ImportMeterKey_Click);
            this.MenuItem_Options.DropDownItems.Add(tsmi_ImportMeterKey);
        }

        private void tsmi_ImportMeterKey_Click(object sender, EventArgs e)
        {
            ImportMeterKey form = new ImportMeterKey();
            form.ShowDialog();
        }

        /// <summary>
        /// Runs from the Load event wired in InitializeComponent; the context-menu step hides
        /// Menu_Read.
        /// </summary>
        private void AmberlMainFormGPRS_Load(object sender, System.EventArgs e)
        {
            this.InitToolStrip();
            this.InitContextMenu();
        }
        private void InitToolStrip()
        {
        }

        private void InitContextMenu()
        {
            this.Menu_Read.Visible = false;
        }

        /// <summary>
        /// The catch logs only the exception message, so a failure in logging or a listener does
        /// not reach the DLMS send path.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            try
            {
                this._log.WriteLog(cmdData);
                if (null != OnShowProgress)
                {
                    OnShowProgress();
                }
                if (null != OnSendData)
                {
                    OnSendData(cmdData);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors RecvSendData for incoming frames, forwarding to OnReceiveData instead.
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                this._log.WriteLog(cmdData);
                if (null != OnShowProgress)
                {
                    OnShowProgress();
                }
                if (null != OnReceiveData)
                {
                    OnReceiveData(cmdData);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Only the Opal branch of GetConfigForm assigns these, and each call there replaces the
        /// previous form's handlers; the ConfigForm branches leave them as they were.
        /// </summary>
        private CommunicationLog OnSendData = null;
        private CommunicationLog OnReceiveData = null;
        private OpalMeterClass opalMeterClass = null;

        /// <summary>
        /// Returns null when nothing is selected, when the selection has no Tag, or when
        /// LoadXMLFunctionListsByUserException reports true. The order matters: user function lists
        /// are tried first, and only if neither check succeeds is a plain ConfigForm built.
        /// </summary>
        protected override SmartSet.Forms.Configure.ContainForm GetConfigForm()
        {
            ContainForm frm = null;
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                if (Global.LoadXMLFunctionListsByUser())
                {
                    opalMeterClass = new OpalMeterClass();
                    opalMeterClass.DeviceNo = ((DeviceClass)this.CurrentItem.Tag).DeviceNo;
                    frm = new SmartSet.Forms.Configure.OpalConfigForm(opalMeterClass, dlmsOper);
                    ((OpalConfigForm)frm).MonitorLog = false;

                    this.OnSendData = new CommunicationLog(((OpalConfigForm)frm).OnSendData);
                    this.OnReceiveData = new CommunicationLog(((OpalConfigForm)frm).OnReceiveData);
                }
                else if (Global.LoadXMLFunctionListsByUserException())
                {
                    return null;
                }
                else
                {
                    // In GPRS mode the Tag is a DeviceClass cast to MeterClass; otherwise it is a
                    // ListObject whose meter field supplies the device.
                    if (Global.commType == EN_CommType.ct_GPRS)
                    {
                        frm = new SmartSet.Forms.Configure.ConfigForm(
                            (MeterClass)((DeviceClass)this.CurrentItem.Tag),
                            dlmsOper,
                            _log,
                            pcconfigmanager,
                            appconfig,
                            dataexchange);
                    }
                    else
                    {
                        frm = new SmartSet.Forms.Configure.ConfigForm(
                            ((ListObject)this.CurrentItem.Tag).meter,
                            dlmsOper,
                            _log,
                            pcconfigmanager,
                            appconfig,
                            dataexchange);
                    }
                }
            }
            return frm;
        }

        protected override UserManForm GetUserManForm()
        {
            return new SmartSet.Forms.Opal.OpalUserManForm(3100);
        }
        protected override UserManForm GetGroupManForm()
        {
            return new SmartSet.Forms.Opal.OpalUserManForm(3200);
        }

        /// <summary>
        /// Read is enabled only for a connected meter and Command only for a connected
        /// concentrator; Read All stays disabled in every case.
        /// </summary>
        protected override void ReadToolBtnEnable()
        {
            this.toolbtn_read.Enabled = this.selDevice != null
                    && this.selDevice.connected == ConnectResult.ConnectOk
                    && this.selDevice.DeviceType == EN_DeviceType.dt_Meter;
			this.toolbtn_readall.Enabled = false;
			this.toolbtn_command.Enabled = this.selDevice != null
                    && this.selDevice.connected == ConnectResult.ConnectOk
                    && this.selDevice.DeviceType == EN_DeviceType.dt_Concentrator;
        }

        protected override void ConfigToolBtnEnable()
        {
            this.toolbtn_config.Enabled = true;
        }

        protected override OptionGPRSForm GetOptionForm()
        {
            return new SmartSet.Forms.CGI.CGIOptionForm(dlmsOper);
        }

        /// <summary>
        /// When Global.IsPublicConnFirst is set, the base logic is used unchanged. Otherwise a null
        /// device or an unmatched mechanism name saves nothing. The low-level mechanism stores an
        /// LLS key. The high-level mechanism stores an upgrade key for user level 3 and a unicast
        /// HLS key for any other level.
        /// </summary>
        protected override void SaveMeterKeyToDb(DeviceClass device, string MechName, string acskey)
        {
            if (Global.IsPublicConnFirst)
            {
                base.SaveMeterKeyToDb(device, MechName, acskey);
                return;
            }
            if (null != device)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)
                {
                    DbAcsClass.SaveLLSKeyToDB(device.DeviceNo, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)
                {
                    if (Global.userman.UserLevel == 3)
                    {
                        DbAcsClass.SaveKeyToDB(device.DeviceNo, acskey, EN_KeyType.kt_UpgradeKey);
                    }
                    else
                    {
                        DbAcsClass.SaveKeyToDB(device.DeviceNo, acskey, EN_KeyType.kt_HLSKey_Unicast);
                    }
                }
            }
        }

        /// <summary>
        /// device is dereferenced without a null check, so callers must pass a non-null device.
        /// </summary>
        protected override void PopulateMeterKeys(DeviceClass device)
        {
            Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_ImportMeterKey = new ToolStripMenuItem();
        
		/// <summary>
		/// Disposes the designer container before the base form, only on explicit disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Besides basic form setup, this attaches the Load handler that performs the toolbar and
		/// context-menu initialisation.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "AmberNewMainFormGPRS";
            this.Load += new System.EventHandler(this.AmberlMainFormGPRS_Load);
        }
		#endregion
	}
}

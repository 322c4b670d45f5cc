/*
 * Hooks the DLMS layer's send and receive callbacks to this form, which logs each message, pulses
 * a progress callback and passes the message on to whichever configuration dialog is open.
 * Menu_Config_Click picks the dialog type from the result of the function-list load, sets the
 * forwarding delegates and OnShowProgress while the modal dialog runs, and clears them once it
 * closes. The other classes are plain licence holders whose nested objects start non-null.
 */
namespace SmartSet
{
    #region
    using BLL;
    using DAL;
    using Melsazo.DLMS;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Utils;
    using System.Management;
    using AuthorizeDBAccess;
    using FarsiLibrary.Win;
    #endregion

    public class JadeMainFormGPRS : AmberMainFormGPRS
    {

        #region OpalEvent
        /// <summary>
        /// Forwarding targets for DLMS traffic. They are set only while an OpalConfigForm is open
        /// and cleared once it closes, and while null the traffic is only logged.
        /// </summary>
        private Melsazo.DLMS.CommunicationLog OnSendData = null;
        private Melsazo.DLMS.CommunicationLog OnReceiveData = null;
        #endregion


        // 无线表操作类
        private OpalMeterClass opalMeterClass = null;

        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 构造函数
        /// </summary>
        public JadeMainFormGPRS()
        {
            this.InitializeComponent();
            // The meters that GetMeterClass makes read their function list from the start.
            Global.LoadXMLFunctionListsByUser();

            //订阅事件
            this.dlmsOper.GetClassDLMS.OnSendData = new CommunicationLog(this.RecvSendData);
            // Plain assignment replaces any delegate already set on the DLMS object rather than
            // adding to it, so this form becomes the only receiver of its traffic.
            this.dlmsOper.GetClassDLMS.OnReceivedData = new CommunicationLog(this.RecvReceivedData);
        }


        /// <summary>
        /// Does nothing unless an item is selected and carries a Tag.
        /// </summary>
        protected override void Menu_Config_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                this.Cursor = Cursors.WaitCursor;

                try
                {
                    Forms.Configure.ContainForm configform = null;

                    // When the function lists load, the Opal dialog is used. The cast expects the
                    // Tag's meter to be an OpalMeterClass, which is the type GetMeterClass
                    // creates.
                    if (global::SmartSet.Global.LoadXMLFunctionListsByUser())
                    {
                        configform = new Forms.Configure.OpalConfigForm(
                            (OpalMeterClass)((ListObject)CurrentItem.Tag).meter, this.dlmsOper);

                        OnSendData = new CommunicationLog(((Forms.Configure.OpalConfigForm)configform).OnSendData);
                        OnReceiveData = new CommunicationLog(
                            ((Forms.Configure.OpalConfigForm)configform).OnReceiveData);

                    }
                    else
                    {
                        // If this check is true, the handler returns without opening any dialog,
                        // and the finally block still restores the cursor.
                        if(global::SmartSet.Global.LoadXMLFunctionListsByUserException())
                            return;
                        //读取配置信息并下装
                        configform = new Forms.Configure.ConfigForm(
                            ((ListObject)CurrentItem.Tag).meter, this.dlmsOper, this._log,
                            this.pcconfigmanager, this.appconfig, this.dataexchange);
                    }

                    if (configform != null)
                    {
                        // Wired before ShowDialog, which blocks until the dialog closes, so
                        // traffic during the dialog reaches its RecvShowPrgress.
                        this.OnShowProgress = new ShowPrgress(configform.RecvShowPrgress);
                        configform.ShowDialog();

                        // Cleared after the dialog closes so that later traffic no longer calls
                        // into the closed form. On the ConfigForm path the two forwarding fields
                        // were already null.
                        this.OnShowProgress = null;
                        OnSendData = null;
                        OnReceiveData = null;
                        SynMeterno(CurrentItem);
                    }
                }
                finally
                {
                    // Runs on normal exit, on the early return and on exceptions.
                    this.Cursor = Cursors.Default;
                }
            }
        }


        /// <summary>
        /// Writes to the log first, so a message is still logged if the progress or forwarding call
        /// fails. Any exception is caught and only its message is logged, so the DLMS sender never
        /// sees it.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            try
            {
                this._log.WriteLog(cmdData);

                if (this.OnShowProgress != null)
                    this.OnShowProgress();

                if (this.OnSendData != null)
                    this.OnSendData(cmdData);
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors RecvSendData for received data. It shares the same OnShowProgress pulse but
        /// forwards through OnReceiveData.
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                this._log.WriteLog(cmdData);

                if (this.OnShowProgress != null)
                    this.OnShowProgress();

                if (this.OnReceiveData != null)
                    this.OnReceiveData(cmdData);
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Factory used by the base form, so every meter it creates here is an OpalMeterClass. The
        /// meter loads the function list that Configuration picks, so it is picked first.
        /// </summary>
        protected override MeterClass GetMeterClass()
        {
            global::SmartSet.Global.LoadXMLFunctionListsByUser();
            return new OpalMeterClass();
        }



        /// <summary>
        /// Disposes the designer container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }

    /// <summary>
    /// The meter list and OperateAuth start as new objects, so they are non-null unless a caller
    /// assigns null. The dates default to DateTime.MinValue and the strings to null.
    /// </summary>
    public class LicenceInfo
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime LastLoginTime { get; set; }
        public string CPU { get; set; }
        public string MAC { get; set; }
        public List<MeterInfo> MeterInfoList { get { return meterInfoList; } set { meterInfoList = value; } }
        public OperateAuthority OperateAuth { get { return operateAuth; } set { operateAuth = value; } }

        private List<MeterInfo> meterInfoList = new List<MeterInfo>();
        private OperateAuthority operateAuth = new OperateAuthority();
    }

    /// <summary>
    /// Pairs a meter number with its MeterKeys. The keys object starts non-null and the number
    /// starts null.
    /// </summary>
    public class MeterInfo
    {
        private string meterNo;

        public string MeterNo { get { return meterNo; } set { meterNo = value; } }
        public MeterKeys MeterKeys { get { return meterKeys; } set { meterKeys = value; } }

        private MeterKeys meterKeys = new MeterKeys();
    }

    /// <summary>
    /// Only LLSKey defaults to an empty string. The other key strings default to null.
    /// </summary>
    public class MeterKeys
    {
        public string ClientMacAddress { get; set; }
        public string AKey { get; set; }
        public string Ekey { get; set; }
        public string KEK { get; set; }
        public string HLSKey { get; set; }
        public string LLSKey { get { return llskey; } set { llskey = value; } }

        private string llskey = "";
    }

    /// <summary>
    /// DCUOperate starts as a new object and MeterOperate as an empty string. The credential and
    /// level strings default to null.
    /// </summary>
    public class OperateAuthority
    {
        public DCUOperate DCUOperate { get { return dCUOperate; } set { dCUOperate = value; } }
        public string MeterOperate { get { return meterOperate; } set { meterOperate = value; } }
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string ClientMacAddress { get; set; }
        public string AcsLevel { get; set; }

        private DCUOperate dCUOperate = new DCUOperate();
        private string meterOperate = "";
    }

    /// <summary>
    /// All three values default to empty strings, never null, until a caller assigns null.
    /// </summary>
    public class DCUOperate
    {
        public string SetDcuRight { get { return setDcuRight; } set { setDcuRight = value; } }
        public string ReadDcuRight { get { return readDcuRight; } set { readDcuRight = value; } }
        public string DCUbyXML { get { return dCUbyXML; } set { dCUbyXML = value; } }

        private string setDcuRight = "";
        private string readDcuRight = "";
        private string dCUbyXML = "";
    }

}

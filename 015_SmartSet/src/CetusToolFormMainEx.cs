/*
 * A subclass of the main window that logs DLMS frames and uses Opal forms and key storage keyed by
 * DeviceNo. The constructor attaches RecvSendData and RecvReceivedData to the DLMS send and
 * receive callbacks. Each handler writes the frame to the log, signals progress, and forwards the
 * frame to the Opal config form's handlers once GetConfigForm has stored them. Keys are loaded and
 * saved by DeviceNo instead of through the meter object. When public connection is preferred,
 * saving falls back to the base version.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Forms.Configure;

using SmartSet.Forms.DbAcs;


using Utils;
using BLL;
using DAL;


using DateFormt;
using SmartSet.Forms.PLCModule;
using SmartSet.Forms.Opal;

namespace SmartSet
{
    public class CetusToolFormMainEx: CetusToolFormMain
    {
        CommunicationLog OnSendData;
        CommunicationLog OnReceiveData;
        OpalMeterClass opalMeterClass;
        private System.ComponentModel.IContainer components = null;

        public CetusToolFormMainEx()
        {
            InitializeComponent();
            // Both callbacks are replaced, not added to, so any earlier handlers on the DLMS
            // object are dropped.
            dlmsOper.GetClassDLMS.OnSendData = new CommunicationLog(RecvSendData);
            dlmsOper.GetClassDLMS.OnReceivedData = new CommunicationLog(RecvReceivedData);
            Global.CapObjIndex = 0;
        }

        /// <summary>
        /// Logs each received frame and calls OnShowProgress if it is set. It then forwards the
        /// frame to OnReceiveData, which stays null until an Opal config form has been opened. Any
        /// exception is caught and written to LoggingService, so it does not reach the caller.
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                _log.WriteLog(cmdData);
                if (this.OnShowProgress != null)
                    this.OnShowProgress();

                if (OnReceiveData != null)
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
        /// Unlike the base, the choice depends on Global.meterSubType: the IvoryHK and DoryHK
        /// subtypes get the CGI form, and every other subtype gets the Opal form.
        /// </summary>
        protected override OptionGPRSForm GetOptionForm()
        {
            if (Global.meterSubType == EN_MeterSubType.ms_IvoryHK || Global.meterSubType == EN_MeterSubType.ms_DoryHK)
            {
                return new SmartSet.Forms.CGI.CGIOptionForm(dlmsOper);
            }
            else
            {
                return new OpalOptionGPRSForm(dlmsOper);
            }
            
        }
        /// <summary>
        /// Mirrors RecvReceivedData for outgoing frames and forwards them to OnSendData.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            try
            {
                _log.WriteLog(cmdData);
                if (this.OnShowProgress != null)
                    this.OnShowProgress();

                if (OnSendData != null)
                {
                    OnSendData(cmdData);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }
        protected override void buttonRead_Click(object sender, EventArgs e)
        {
            this.Menu_Conn_Click(sender, e);
        }

        protected override void buttonStop_Click(object sender, EventArgs e)
        {
        }

        protected override UserManForm GetUserManForm()
        {
            return new OpalUserManForm(3100);
        }

        protected override UserManForm GetGroupManForm()
        {
            return new OpalUserManForm(3200);
        }

        /// <summary>
        /// 在数据库中保存密钥
        /// </summary>
        protected override void SaveMeterKeyToDb(DeviceClass device, string MechName, string acskey)
        {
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
                    if (Global.userman.UserLevel == 3)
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



        /// <summary>
        /// 获取可用密钥
        /// </summary>
        /// <param name="device"></param>
        protected override void PopulateMeterKeys(DeviceClass device)
        {
            if (dlmsOper != null && device != null)
            {
                if (Global.IsPublicConnFirst)
                {
                    dlmsOper.GetClassDLMS.CurrentUsingKey = "";
                    return;
                }

                dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device.DeviceNo);
                dlmsOper.GetClassDLMS.DefaultAKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_AKey);
                dlmsOper.GetClassDLMS.DefaultBKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_BKey);
                dlmsOper.GetClassDLMS.DefaultEKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_EKey);
                dlmsOper.GetClassDLMS.DefaultHlsKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_HLSKey_Unicast);
                dlmsOper.GetClassDLMS.DefaultLlsKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_LLSKey);
                dlmsOper.GetClassDLMS.DefaultMasterKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_KEK);
                dlmsOper.GetClassDLMS.DefaultUKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_UpgradeKey);

            }
        }

        /// <summary>
        /// If LoadXMLFunctionListsByUser succeeds, an Opal config form opens for a new
        /// OpalMeterClass that carries only the selected DeviceNo. Its frame handlers are captured
        /// so the send and receive callbacks feed it. Otherwise the method returns null when
        /// LoadXMLFunctionListsByUserException reports true, and in other cases falls back to
        /// ConfigForm using the ListObject's meter.
        /// </summary>
        protected override ContainForm GetConfigForm()
        {
            ContainForm frm = null;
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                if (Global.LoadXMLFunctionListsByUser())
                {
                    opalMeterClass = new OpalMeterClass();
                    opalMeterClass.DeviceNo = ((DeviceClass)CurrentItem.Tag).DeviceNo;
                    frm = new OpalConfigForm(opalMeterClass, dlmsOper);
                    (frm as OpalConfigForm).MonitorLog = false;
                    //send frame
                    OnSendData = (frm as OpalConfigForm).OnSendData;
                    //receive frame
                    OnReceiveData = (frm as OpalConfigForm).OnReceiveData;
                }
                else
                {
                    if (Global.LoadXMLFunctionListsByUserException())
                        return null;
                    frm = new ConfigForm(((ListObject)CurrentItem.Tag).meter , dlmsOper, _log, pcconfigmanager, appconfig, dataexchange);
                }
            }

            return frm;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CetusToolFormMainEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 414);
            this.Name = "CetusToolFormMainEx";
            this.Text = "CetusToolFormMainEx";
            this.ResumeLayout(false);
        }

    }
}

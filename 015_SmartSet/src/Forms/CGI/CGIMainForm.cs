/*
 * Relays DLMS traffic and connection-state changes from the shared operator to a log, a progress
 * callback and whichever configuration dialog was last opened. The constructor routes the
 * operator's send and receive callbacks to RecvSendData and RecvReceivedData. Menu_Config_Click
 * copies the dialog's send, receive and state handlers into this form's fields before showing it
 * modally. The relay methods and ConnectState then forward to those fields, and skip them while
 * they are null.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Forms.Configure;
using Utils;
using Melsazo.DLMS;

namespace SmartSet.Forms.CGI
{
    public class CGIMainForm : MainFormGPRS
    {
        /// <summary>
        /// Null until a configuration dialog has been opened; afterwards they hold that dialog's
        /// handlers.
        /// </summary>
        private CommunicationLog OnSendData;
        private CommunicationLog OnReceiveData;
        private DLMSStateChange OnStateChange;
        private System.ComponentModel.IContainer components;

        public CGIMainForm()
        {
            InitializeComponent();

            //增加调试功能(发送和接收数据)
            dlmsOper.GetClassDLMS.OnSendData = new CommunicationLog(RecvSendData);
            // Every frame the operator sends or receives now passes through this form first.
            dlmsOper.GetClassDLMS.OnReceivedData = new CommunicationLog(RecvReceivedData);
        }

        protected override void Menu_Config_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                // Runs only when the selected item carries a tag, which is cast straight to
                // MeterClass.
                var _Config = new CGIContainForm((MeterClass)CurrentItem.Tag, dlmsOper);
                (_Config as CGIContainForm).MonitorLog = false; //设置Log不隐藏
                // Captured before ShowDialog so that traffic during the modal session already
                // reaches the dialog's log.
                OnSendData = (_Config as CGIContainForm).OnSendData;
                OnReceiveData = (_Config as CGIContainForm).OnReceiveData;
                OnStateChange = (_Config as CGIContainForm).ConnectState;
                _Config.ShowDialog();
            }
        }

        protected override void Toolbtnconfig()
        {
            base.Toolbtnconfig();
            toolbtn_config.Enabled = true;
        }

        protected override void DeviceConnect(DeviceClass device)
        {
            if (device != null)
            {
                // A null device is ignored and no connection is attempted.
                device.CGIConnect(dlmsOper, Global.commType);
            }
        }

        protected void RecvSendData(string cmdData)
        {
            // Logs the frame, signals progress, then forwards it to the dialog. Any exception is
            // written by message only, so a failing handler does not propagate back into the DLMS
            // operator's callback.
            try
            {
                _log.WriteLog(cmdData);
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }

                if (OnSendData != null)
                {
                    OnSendData(cmdData);
                }
            }
            catch (System.Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }

        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                _log.WriteLog(cmdData);
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }

                if (OnReceiveData != null)
                {
                    OnReceiveData(cmdData);
                }
            }
            catch (System.Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }

        protected override void ConnectState(StateType type)
        {
            // The base handling runs first; the dialog is told afterwards.
            base.ConnectState(type);
            if (OnStateChange != null)
            {
                OnStateChange(type);
            }
        }

        protected override OptionGPRSForm GetOptionForm()
        {
            return new CGIOptionForm(dlmsOper);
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
            this.components = new System.ComponentModel.Container();
        }
    }
}

/*
 * Runs a timed M-Bus capture against one meter on a background thread and reports progress on form
 * controls. The constructor builds a DLMS operator and a device descriptor from the node info and
 * INI settings. Start picks the log files and launches AutoConnectAndRead, which alternates
 * ConnectMeter and Read until the capture succeeds, the deadline in endTime passes, or info.bEnd
 * is set. Read invokes a capture method for each OBIS item in lstReadItem. info.bEnd is the shared
 * stop flag checked at every stage, and Release disconnects the meter and clears the working
 * fields. lstReadItem and ReadResultSavePath must be set before Start.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using SmartSet.Common;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ConcentratorTest;
using SmartSet.Tools;
using Melsazo.DLMS;
using BLL;
using DAL;
using Const = SmartSet.Const;
using Global = SmartSet.Global;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// 多表定时抄读，脱机的时候捕获MBUS表 - Copy
    /// </summary>
    public class MultiMeterReadPerTimeRange_MbusCapture
    {
        /// <summary>
        /// 记录default port
        /// </summary>
        protected string DefaultPort = "4059";
        //trace
        protected LogManager _log = null;
        /// <summary>
        /// Looked up by position: indexes 0 to 2 are connection-state icons and 3 to 5 are
        /// read-result icons, so the list needs at least six images.
        /// </summary>
        private ImageList imageMulti;
        public Struct_MeterReadPerTimeRangeInfo info;
        public Struct_MeterReadComponent com;
        public DLMSOperator dlmsOper;
        public DeviceClass deviceClass;

        /// <summary>
        /// 出抄　负荷曲线
        /// </summary>
        public List<Struct_ObisLoadProfileInfo> obis_item = null;

        /// <summary>
        /// The constructor overwrites this with its _endTime argument, so the seven-day default
        /// only lasts until construction.
        /// </summary>
        public DateTime endTime = DateTime.Now.AddDays(7);
        /// <summary>
        /// Raised from RecvSendData and RecvReceivedData after the trace log is written, and only
        /// when set.
        /// </summary>
        protected CommunicationLog OnSendData;
        protected CommunicationLog OnReceiveData;
        public ShowPrgress OnShowProgress;

        /// <summary>
        /// Items are captured in list order. An empty list makes Read succeed without any capture,
        /// unless info.bEnd is already set.
        /// </summary>
        public List<Struct_MeterRepeatedlyReadInfo> lstReadItem = new List<Struct_MeterRepeatedlyReadInfo>();
        /// <summary>
        /// Start trims backslashes from both ends of this value and appends its own subfolders, so
        /// a trailing separator is optional.
        /// </summary>
        public string ReadResultSavePath = "";

        /// <summary>
        /// Text log used by SaveReadLog. Start replaces it with a per-time-range file under
        /// ReadResultSavePath.
        /// </summary>
        private string path = AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\ReadTestLog\\" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".log";
        public int RecvCount = 0;

        /// <summary>
        /// 内部
        /// </summary>
        private Thread thread = null;
        /// <summary>
        /// dtReadStart and dtReadEnd bracket one Read pass and give info.ReadTime_UsedTotal.
        /// </summary>
        private DateTime dtReadStart = DateTime.Now;
        private DateTime dtReadEnd = DateTime.Now; 

        /// <summary>
        /// 构造函数，如果是串口，传入的是"CommPort"
        /// </summary>
        /// <param name="_info">抄读节点信息</param>
        /// <param name="_com">表格控件信息</param>
        /// <param name="_endTime">抄读统一结束时间</param>
        /// <param name="_imageMulti">状态图片</param>
        public MultiMeterReadPerTimeRange_MbusCapture(Struct_MeterReadPerTimeRangeInfo _info, Struct_MeterReadComponent _com, DateTime _endTime, ImageList _imageMulti)
        {
            // Reads DefaultPort before anything else. On any INI error the field keeps its initial
            // value.
            GetDefaultPort();
            this.endTime = _endTime;
            this.imageMulti = _imageMulti;
            this.info = _info;
            this.com = _com;

            dlmsOper = new DLMSOperator();
            // The send and receive callbacks are hooked before the global parameters and meter
            // keys are copied in, so every frame of the later connect goes to the PDU trace.
            dlmsOper.GetClassDLMS.OnSendData = new CommunicationLog(RecvSendData);
            dlmsOper.GetClassDLMS.OnReceivedData = new CommunicationLog(RecvReceivedData);
            Global.PopulateParam(dlmsOper);//从全局区拷贝
            Global.MainForm_PopulateMeterKeys(info.DeviceNo, dlmsOper, true);

            deviceClass = new DeviceClass();
            deviceClass.DeviceNo = info.DeviceNo;
            // The serial number and the serial in meter both take the device number.
            deviceClass.serialno = deviceClass.SerialInMeter = info.DeviceNo;

            //上位机发来的是什么类型的，就是什么类型的，不从Global中读取
            deviceClass.Address = deviceClass.ipAddr = info.IP;
            deviceClass.port = info.Port;
            deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            deviceClass.connected = ConnectResult.Unknown;
            deviceClass.remoteConnType = 7;

            // Overrides the SAP and the upper and lower addresses with INI values. The defaults
            // are 1, 1 and 17.
            this.GetParameter_DeviceClass();
            // Shows the initial read icon: index 3 while info.ReadTime_Start is empty, otherwise
            // index 4.
            this.SetItemImage_ReadResult(false);
        }

        /// <summary>
        /// 获取defaultport
        /// </summary>
        private void GetDefaultPort()
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // The third argument is the fallback when the key is missing. Exceptions are
                // swallowed, so DefaultPort keeps its initializer.
                DefaultPort = inifile.ReadString(Global.AutoGetIpParam_Section, "DefaultPort", "4059");
            }
            catch (Exception )
            {

            }
            finally { inifile = null; }
        }

        /// <summary>
        /// 从INI文件中获取LA及SAP
        /// </summary>
        private void GetParameter_DeviceClass()
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // Both SAP properties of the device get the same value. The addresses are stored
                // as strings.
                deviceClass.SapId = deviceClass.sapId = inifile.ReadInteger(Global.AutoGetIpParam_Section, "SapId", 1);
                deviceClass.UpperAddr = inifile.ReadInteger(Global.AutoGetIpParam_Section, "UpperAddr", 1).ToString();
                deviceClass.LowerAddr = inifile.ReadInteger(Global.AutoGetIpParam_Section, "LowerAddr", 17).ToString();
            }
            catch (Exception )
            {

            }
            finally { inifile = null; }
        }

        /// <summary>
        /// Callback for every outgoing DLMS frame. It writes the frame to the PDU log with the
        /// device number as prefix, ticks the progress delegate and forwards the text. Exceptions
        /// are swallowed here, so a logging or UI failure does not interrupt the DLMS exchange.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            try
            {
                //更新Trace
                if (_log != null)
                {
                    _log.WriteLog(info.DeviceNo + "  " + cmdData);
                }

                //更新Progress
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }

                //调用外部
                if (OnSendData != null)
                {
                    OnSendData(cmdData);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Mirror of RecvSendData for incoming frames, forwarding to OnReceiveData instead.
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                //更新Trace
                if (_log != null)
                {
                    _log.WriteLog(info.DeviceNo + "  " + cmdData);
                }

                //更新Progress
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }

                //调用外部
                if (OnReceiveData != null)
                {
                    OnReceiveData(cmdData);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 释放相关
        /// </summary>
        public void Release()
        {
            // The null check makes a second call do nothing. info.bEnd is set before
            // disconnecting, so any loop still polling the flag stops.
            if (deviceClass != null)
            {
                info.bEnd = true;
                Disonnectmeter();

                // Once these are null, Connect and Read paths that test them return early instead
                // of using stale objects.
                this.deviceClass = null;
                this.dlmsOper = null;
                this.obis_item = null;
            }
        }

        /// <summary>
        /// 断开表计
        /// </summary>
        protected void Disonnectmeter()
        {
            // Acts only when the last known state is ConnectOk. Otherwise no status message is
            // shown and the icon is not refreshed.
            if (deviceClass.connected == ConnectResult.ConnectOk)
            {
                RecvSubFormMessageState(Const.S_Disconn, en_state.en_normal);
                try
                {
                    if (dlmsOper != null)
                    {
                        // Global.IsNeedDlmsDisconnect is passed through to the operator's
                        // disconnect.
                        dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                    }

                    if (deviceClass != null)
                    {
                        deviceClass.connected = ConnectResult.Unknown;
                    }
                    this.RecvSubFormMessageState("DisConnected OK.", en_state.en_normal);
                }
                catch (Exception)
                {
                }
                // Runs after connected is reset to Unknown, so the icon switches to the
                // disconnected image (index 1).
                this.SetItemImage_Connect();
            }
        }

        /// <summary>
        /// 传递当前窗体的状态信息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="state"></param>
        protected void RecvSubFormMessageState(string message, en_state state)
        {
            ShowStatusMessage(message, state);
            // DoEvents is called for each status message on the UI thread, so the status text
            // refreshes while long DLMS calls are running. Messages from the worker thread are
            // posted to the UI thread, which repaints by itself.
            if (!com.sl_text.InvokeRequired)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Called from both the worker and the UI thread. Off the UI thread it reposts itself with
        /// BeginInvoke and returns, so styling, text and the log write all happen on the UI thread.
        /// InvalidOperationException is swallowed, which covers a control without a live handle.
        /// </summary>
        private void ShowStatusMessage(string message, en_state state)
        {
            try
            {
                if (com.sl_text.InvokeRequired)
                {
                    com.sl_text.BeginInvoke(new MethodInvoker(() => ShowStatusMessage(message, state)));
                    return;
                }
                // Errors are shown bold red at 10pt and warnings bold blue at 10pt. Normal,
                // en_none and any other state are shown green at 9pt.
                switch (state)
                {
                    case en_state.en_error:
                        com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10f, System.Drawing.FontStyle.Bold);
                        com.sl_text.ForeColor = System.Drawing.Color.Red;
                        break;
                    case en_state.en_warning:
                        com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10f, System.Drawing.FontStyle.Bold);
                        com.sl_text.ForeColor = System.Drawing.Color.Blue;
                        break;
                    case en_state.en_normal:
                    default:
                        com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9f);
                        com.sl_text.ForeColor = System.Drawing.Color.Green;
                        break;
                }
                com.sl_text.Text = message;
                // Every status message shown is also appended to the text log at path.
                this.SaveReadLog(message);
            }
            catch (InvalidOperationException)
            {

            }
        }

        /// <summary>
        /// 设置连接状态的图片
        /// </summary>
        protected void SetItemImage_Connect()
        {
            try
            {
                if (deviceClass != null)
                {
                    // ConnectOk maps to 1 and gives image 2. Any other state maps to 0 and gives
                    // image 1.
                    info.iConnected = deviceClass.connected == ConnectResult.ConnectOk ? 1 : 0;
                    System.Drawing.Image image = (info.iConnected == -1) ? imageMulti.Images[0] : ((info.iConnected == 0) ? imageMulti.Images[1] : imageMulti.Images[2]);
                    // The image is assigned through BeginInvoke when called from the worker
                    // thread, so the worker does not block on the UI.
                    if (com.imgConn.InvokeRequired)
                    {
                        com.imgConn.BeginInvoke(new MethodInvoker(() => com.imgConn.Image = image));
                    }
                    else
                    {
                        com.imgConn.Image = image;
                    }
                }
            }
            catch (InvalidOperationException)
            {

            }
        }

        /// <summary>
        /// 设定抄读结果的状态图片显示，由于此处主要是用于显示未通过的状态图
        /// 在MultiMeterReadPerTimeRange_Pro那边会将通过的结果显示出来。
        /// </summary>
        /// <param name="bSucc"></param>
        protected void SetItemImage_ReadResult(bool bSucc)
        {
            try
            {
                // Success gives image 5. A failure gives image 3 while no read has started
                // (ReadTime_Start empty), otherwise image 4.
                System.Drawing.Image image = (bSucc) ? imageMulti.Images[5] : ((string.IsNullOrEmpty(info.ReadTime_Start)) ? imageMulti.Images[3] : imageMulti.Images[4]);
                if (com.imgRlt.InvokeRequired)
                {
                    com.imgRlt.BeginInvoke(new MethodInvoker(() => com.imgRlt.Image = image));
                }
                else
                {
                    com.imgRlt.Image = image;
                }
            }
            catch (InvalidOperationException)
            {

            }
        }

        /// <summary>
        /// 启动线程
        /// </summary>
        public void Start()
        {
            // Colons are removed from the time range. For example, TimeRange "08:00-09:00" and
            // device "123" give "[0800-0900]-123.log".
            string filename1 = string.Format("[{0}]-{1}.log", info.TimeRange.Replace(":", ""), info.DeviceNo);
            // For example, ReadResultSavePath "D:\Out\" gives
            // "D:\Out\MethodResult\InfoLog\[0800-0900]-123.log".
            path = ReadResultSavePath.Trim(new char[] { '\\' }) + "\\MethodResult\\InfoLog\\" + filename1;

            string filePath2 = ReadResultSavePath.Trim(new char[] { '\\' }) + "\\MethodResult\\PduLog\\Pdu-" + filename1;
            // The PDU trace used by the send and receive callbacks goes to a separate file,
            // prefixed "Pdu-", under PduLog.
            _log = LogManager.GetInstance(filePath2);

            //新增加对线程状态的判别，保证每只表都会被抄到
            try
            {
                // A new worker is created only when none exists or the previous one has finished.
                // Calling Start while a worker is alive only changes the log paths.
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(AutoConnectAndRead);
                    thread.IsBackground = true; // 设置为后台线程，主窗体关闭时抄表线程也停止
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                this.RecvSubFormMessageState("Error." + ex.Message.ToString(), en_state.en_error);
            }
        }

        /// <summary>
        /// 连接表计
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            // Makes at most three connection attempts. The result stays Unknown if every attempt
            // throws.
            ConnectResult result = ConnectResult.Unknown;

            //重试连接次数
            for (int i_state = 0; i_state < 3; i_state++)
            {
                // A stop request ends the attempts at once with Unknown.
                if (this.info.bEnd)
                {
                    return ConnectResult.Unknown;
                }

                //连接
                if (DateTime.Now.AddSeconds(2) > this.endTime)//时间到
                {
                    this.info.bEnd = true;
                    return result;
                }

                try
                {
                    if (deviceClass != null)
                    {
                        // A connection still marked open is closed first, so each attempt starts
                        // from a fresh association.
                        if (deviceClass.connected == ConnectResult.ConnectOk)
                        {
                            deviceClass.DisConnect(dlmsOper);
                        }
                    }

                    result = Connect(deviceClass);
                    if (result == ConnectResult.ConnectOk)
                    {
                        RecvSubFormMessageState("Connect to Meter " + Const.S_Succ, en_state.en_normal);
                        SetItemImage_Connect();
                        break;
                    }
                    else
                    {
                        RecvSubFormMessageState("Connect to Meter " + Const.S_Fail, en_state.en_error);
                        SetItemImage_Connect();
                    }

                }
                catch (Exception exx)
                {
                    // An exception is reported and the loop goes on to the next attempt rather
                    // than returning.
                    RecvSubFormMessageState("Error:" + exx.Message, en_state.en_error);
                }
            }

            return result;
        }

        public void AutoConnectAndRead()
        {
            // Entry point of the worker thread started by Start. Each retry jumps back to the
            // start of this method, so no stack frame is added, until
            // the deadline passes or info.bEnd is set. Every path ends in Release, which sets
            // info.bEnd, so later calls stop at once.
            retry:
            if (DateTime.Now >= this.endTime || this.info.bEnd)
            {
                // When the deadline has passed or a stop was requested, the run is closed as
                // "Failed" with a warning. Release runs before the message.
                Release();
                {
                    string resultMsg = "Failed";
                    RecvSubFormMessageState(resultMsg, en_state.en_warning);
                    this.SetItemImage_ReadResult(false);
                }
                return;
            }

            if (this.info.bEnd)
            {
                Release();
                return;
            }

            //重连
            if (deviceClass != null && deviceClass.connected != ConnectResult.ConnectOk)
            {
                // The result of ConnectMeter is ignored here. The retry checks
                // deviceClass.connected again, and ConnectMeter sets info.bEnd once fewer than 2
                // seconds remain before endTime, which ends the retry chain.
                ConnectMeter();
                goto retry;
            }

            //抄读
            bool readResult = Read();
            // The outcome is stored on info before the icon update, and the final summary reads it
            // back from there.
            info.ReadResult = readResult;
            SetItemImage_ReadResult(info.ReadResult);

            //如果失败，重新抄读
            if (readResult == false)
            {
               
                // A failed capture is retried, after a one-second pause, only while more than 5
                // seconds remain before endTime. The read times are cleared so that
                // SetItemImage_ReadResult shows the "not yet read" icon rather than the "failed"
                // icon during the retry.
                if (DateTime.Now.AddSeconds(5) < endTime)
                {
                    info.ReadTime_Start = "";
                    info.ReadTime_End = "";
                    info.ReadTime_UsedTotal = 0.0;
                    Thread.Sleep(1000);
                    goto retry;//重复抄读
                }
            }
            {
                // Reached on success, or on failure with 5 seconds or less left. Release
                // disconnects before the summary, which has the form "<TimeRange> Success" or
                // "<TimeRange> Failed".
                Release();

                string resultMsg = info.TimeRange + " " + ((info.ReadResult) ? "Success" : "Failed");
                RecvSubFormMessageState(resultMsg, (info.ReadResult) ? en_state.en_normal : en_state.en_error);
            }
        }

        /// <summary>
        /// 获取抄读项信息
        /// </summary>
        /// <param name="stru"></param>
        /// <returns></returns>
        private string GetReadInformation(Struct_MeterRepeatedlyReadInfo stru)
        {
            // AttributeIndex is shown under the label "Method" because each item here is a method
            // invocation.
            return string.Format("Execute {0}(ClassID:{1},Obis:{2},Method:{3})", stru.Description, stru.ClassId, stru.OBIS, stru.AttributeIndex);
        }

        /// <summary>
        /// 抄读指定的obis列表
        /// </summary>
        private bool Read()
        {
            //执行各个抄读操作
            bool result = true;
            string errorMsg = string.Empty;

            // The start time is stamped before the loop. Its non-empty value switches a later
            // failure icon from "not read" (3) to "failed" (4).
            dtReadStart = DateTime.Now;
            info.ReadTime_Start = dtReadStart.ToString("yyyy-MM-dd HH:mm:ss");
            for (int i = 0; i < lstReadItem.Count; i++)
            {
                bool writeResult = false;//由于事件到达终点后,会造成线程在读多个不同ClassID(如数据协议一致性测试),只能终止读取操作,不能跳出循环
                // A stop request breaks out before the next item. The check after the loop then
                // turns the pass into a failure.
                if (this.info.bEnd)
                {
                    break;
                }
                Struct_MeterRepeatedlyReadInfo readInfo = lstReadItem[i];//每个要执行的OBIS项
                RecvSubFormMessageState(this.GetReadInformation(readInfo) + "......", en_state.en_none);
                try
                {
                    // The item's OBIS text is converted to its hex form to address the M-Bus
                    // client setup object. Capture is then invoked on it over the current DLMS
                    // association.
                    MBusClientSetupClass _clsMBusClientSetup = new MBusClientSetupClass(null, SmartSet.Common.Common.OBISCode2Hex(readInfo.OBIS));
                    writeResult = _clsMBusClientSetup.Capture(this.dlmsOper);                    
                }
                catch (Exception Ex)
                {
                    writeResult = false;
                    errorMsg = Ex.Message.ToString();
                }
                // Each item's outcome is reported on its own, with the last caught exception text
                // appended.
                RecvSubFormMessageState(this.GetReadInformation(readInfo) + ((writeResult) ? " Success " : " Failed ") + " -- " + errorMsg, (writeResult) ? en_state.en_normal : en_state.en_error);
                // Results are ANDed: one failed item fails the whole pass, but the remaining items
                // are still captured.
                result = writeResult && result;
            }

            // A pass cut short by info.bEnd never counts as success, even if every captured item
            // succeeded.
            if (result && this.info.bEnd)
            {
                result = false;
            }

            dtReadEnd = DateTime.Now;
            info.ReadTime_End = dtReadEnd.ToString("yyyy-MM-dd HH:mm:ss");
            // The duration is kept in seconds, rounded to two decimals. For example, 12.3456 s is
            // stored as 12.35.
            info.ReadTime_UsedTotal = Math.Round((dtReadEnd - dtReadStart).TotalSeconds, 2);

            // The message is "Stoped" when the flag ended the pass, "Failed" for an item failure,
            // and "Success" otherwise.
            string strResult = "Execute Method " + (result ? "Success" : (this.info.bEnd ? "Stoped" : "Failed"));

            info.ResultMessage = strResult;
            return result;
        }

        /// <summary>
        /// 放置设置地址值，主要用于BLL层进行打包用。
        /// </summary>
        /// <param name="device"></param>
        private void PopulateMacAddrToBLLLayer(DeviceClass device)
        {
            // Sets the client type from the logged-in user's level and the public address from the
            // device type before the operator builds frames.
            if (dlmsOper != null && device != null)
            {
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }

        private ConnectResult Connect(DeviceClass device)
        {
            ConnectResult result = ConnectResult.Unknown;

            if (device != null)
            {
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                try
                {
                    //对于串口类型，IP地址位置中填入的是串口号。
                    if ((info.IP.IndexOf(":") < 0) && (info.IP.IndexOf(".") < 0))
                    {
                        try
                        {
                            dlmsOper.GetClassDLMS.communicationParameters.CommPortParam.PortNumber = Convert.ToInt32(info.IP);
                        }
                        catch
                        { }
                    }

                    // Checked just before connecting, so a stop request made while setting up
                    // skips the link attempt.
                    if (this.info.bEnd)
                    {
                        return ConnectResult.Unknown;
                    }

                    PopulateMacAddrToBLLLayer(device);

                    // Meter keys are copied again for each attempt, so a retry uses the current
                    // global keys.
                    Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
                    DeviceConnect(device);
                    // Checked again after the blocking connect, because the stop flag or the
                    // fields may have changed while it ran.
                    if ((this.info.bEnd) || (device == null) || (dlmsOper == null))
                    {
                        return ConnectResult.Unknown;
                    }

                    // The state is also published to Global._connected.
                    result = Global._connected = device.connected;
                    if (result == ConnectResult.ConnectOk)
                    {
                        // A key type already set on the operator is kept. Only an empty one is
                        // filled from the device.
                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device); //为连接保存需要的KeyType;
                        }
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                    // On an exception the method returns whatever result held at that point,
                    // normally Unknown.
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// 区分设备连接终端表计
        /// </summary>
        /// <param name="device"></param>
        protected virtual void DeviceConnect(DeviceClass device)
        {
            // Virtual, so a derived class can replace how the link is set up. Nothing happens when
            // either the device or the operator is null.
            if (device != null && dlmsOper != null)
            {
                device.connect(dlmsOper, Global.commType);//根据连接的类型选择相应的链路机制(HDLC,TCP)
            }
        }

        /// <summary>
        /// 保存日志，测试使用
        /// </summary>
        /// <param name="cmd"></param>
        protected void SaveReadLog(string cmd)
        {
            try
            {
                // Each entry is prefixed with a millisecond timestamp.
                cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff : ") + cmd;
                // The folder part of path is created on first use.
                string dirPath = this.path.Substring(0, path.LastIndexOf("\\"));
                if (!System.IO.Directory.Exists(dirPath))
                    System.IO.Directory.CreateDirectory(dirPath);
                System.IO.FileInfo fi = new System.IO.FileInfo(path);
                System.IO.StreamWriter sw = null;

                if (!fi.Exists)
                    sw = fi.CreateText();
                else
                    sw = fi.AppendText();
                // WriteLine adds a line break after the explicit ";\r\n", so each entry is
                // followed by a blank line. Any I/O error is swallowed, so logging never stops the
                // capture.
                sw.WriteLine(cmd+";\r\n");

                sw.Flush();
                sw.Close();
            }
            catch (Exception)
            {
            }
        }

    }
}

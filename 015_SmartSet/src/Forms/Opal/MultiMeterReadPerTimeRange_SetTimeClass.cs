/*
 * Drives one meter through a timed clock-setting job on a background worker and reports progress
 * to a row of form controls. The constructor builds a DLMSOperator and a DeviceClass from the
 * supplied info and INI settings. Start then opens the per-range log files and launches
 * AutoConnectAndRead on a worker thread. That loop connects through ConnectMeter, Connect and
 * DeviceConnect, writes the clock with SetDateTime, and retries until it succeeds, endTime passes
 * or info.bEnd is set. Status text, images and logs go through RecvSubFormMessageState, the
 * SetItemImage methods and SaveReadLog, which marshal UI updates with BeginInvoke. Release sets
 * bEnd and drops the connection.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using SmartSet.Forms.Configure;
using BLL;
using Melsazo.DLMS;
using DataExchange_PC;
using Utils;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// 多表-某个时间段读表类（跟设置时钟串口有关）
    /// </summary>
    public class MultiMeterReadPerTimeRange_SetTimeClass
    {
        protected string DefaultPort = "4059";  // 默认网络端口号4059
        /// <summary>
        /// PDU frame log. It stays null until Start assigns it, so frames sent before Start are not
        /// written to any log.
        /// </summary>
        protected LogManager _log;

        /// <summary>
        /// 使用的图片列表
        /// </summary>
        ImageList imageMulti;
        /// <summary>
        /// 需用到的数据结构
        /// </summary>
        public Struct_MeterReadPerTimeRangeInfo info;
        /// <summary>
        /// 操作元素的结构
        /// </summary>
        public Struct_MeterReadComponent com;
        /// <summary>
        /// 底层操作类
        /// </summary>
        public DLMSOperator dlmsOper;
        /// <summary>
        /// 连接的表
        /// </summary>
        public DeviceClass deviceClass;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime endTime = DateTime.Now.AddDays(7);
       
        /// <summary>
        /// 下发查看日志记录
        /// </summary>
        protected Melsazo.DLMS.CommunicationLog OnSendData;
        /// <summary>
        /// 接收查看日志记录
        /// </summary>
        protected Melsazo.DLMS.CommunicationLog OnReceiveData;
        /// <summary>
        /// 进度条
        /// </summary>
        public ShowPrgress OnShowProgress = null;

        /// <summary>
        /// 是否使用PC时间来对表进行广播对时
        /// </summary>
        public bool isUsePCTime = true;
        /// <summary>
        /// 设置时钟直接指定日期,只使用DateTime中的日期部分
        /// </summary>
        public DateTime dtSetTime_Date = DateTime.Now;
        /// <summary>
        /// 设置时钟直接指定时间，只使用DateTime中的时间部分
        /// </summary>
        public DateTime dtSetTime_Time = DateTime.Now;

        /// <summary>
        /// 读表结果保存路径
        /// </summary>
        public string ReadResultSavePath = "";
        /// <summary>
        /// 搜索日志文件的总路径
        /// </summary>
        private string path = AppDomain.CurrentDomain.BaseDirectory + @"LogFiles\ReadTestLog\"
            + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".log";
        /// <summary>
        /// 接收到的报文数
        /// </summary>
        public int RecvCount = 0;
        /// <summary>
        /// 设置时钟的线程
        /// </summary>
        private Thread thread;
        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime dtReadStart = DateTime.Now;
        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTime dtReadEnd = DateTime.Now;


        /// <summary>
        /// 带参构造函数
        /// </summary>
        public MultiMeterReadPerTimeRange_SetTimeClass(Struct_MeterReadPerTimeRangeInfo _info,
            Struct_MeterReadComponent _com, DateTime _endTime, ImageList _imageMulti)
        {
            // The INI values are read before the rest of the setup. If the INI read fails,
            // DefaultPort keeps its field initializer.
            GetDefaultPort();
            this.endTime = _endTime;
            this.imageMulti = _imageMulti;
            this.info = _info;
            this.com = _com;

            // The operator has to exist before its send and receive callbacks can be attached.
            // Every frame then passes through RecvSendData or RecvReceivedData.
            dlmsOper = new DLMSOperator();
            dlmsOper.GetClassDLMS.OnSendData = new Melsazo.DLMS.CommunicationLog(RecvSendData);
            dlmsOper.GetClassDLMS.OnReceivedData = new Melsazo.DLMS.CommunicationLog(RecvReceivedData);
            // Application parameters and keys for this device number are loaded into the operator
            // before any connection attempt uses it.
            Global.PopulateParam(dlmsOper);                             // 获取应用连接、地址等参数
            Global.MainForm_PopulateMeterKeys(info.DeviceNo, dlmsOper, true);
            deviceClass = new DeviceClass();
            // The device number is copied into all three identity fields, and the IP into both
            // address fields, so every field the connection code reads holds the same value.
            deviceClass.DeviceNo = deviceClass.serialno = deviceClass.SerialInMeter = info.DeviceNo;
            deviceClass.Address = deviceClass.ipAddr = info.IP;
            deviceClass.port = info.Port;
            deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            deviceClass.connected = ConnectResult.NotConnected;
            deviceClass.remoteConnType = 7; //EC GPRS
            // This runs after deviceClass is created because it writes SapId and the upper and
            // lower addresses into that object.
            GetParameter_DeviceClass();

            // The result icon is set at once. With bSucc false it shows image 3 or 4, depending on
            // whether info.ReadTime_Start already holds a value.
            SetItemImage_ReadResult(false);
        }
        /// <summary>
        /// 将自动获取IP参数进行存储
        /// </summary>
        private void GetDefaultPort()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // Any exception from the read is swallowed, which leaves the previous DefaultPort
                // value in place.
                DefaultPort = ini.ReadString(Global.AutoGetIpParam_Section, "DefaultPort", "4059");  // 默认网络端口号4059
            }
            catch (Exception)
            {
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// 将保存在文件中的连接参数读取出并赋值给 DeviceClass 对象
        /// </summary>
        private void GetParameter_DeviceClass()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // The defaults are SapId 1, UpperAddr 1 and LowerAddr 17, and both addresses are
                // stored as strings. If a later read throws, the values assigned before it remain.
                deviceClass.SapId = deviceClass.sapId = ini.ReadInteger(Global.AutoGetIpParam_Section, "SapId", 1);
                deviceClass.UpperAddr = ini.ReadInteger(Global.AutoGetIpParam_Section, "UpperAddr", 1).ToString();     // 逻辑设备地址
                deviceClass.LowerAddr = ini.ReadInteger(Global.AutoGetIpParam_Section, "LowerAddr", 17).ToString();     // 逻辑设备地址
            }
            catch (Exception)
            {
            }
            finally
            {
                ini = null;
            }
        }
        /// <summary>
        /// 下发命令
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            // This is attached as the DLMS send callback in the constructor. Each outgoing frame
            // is written to the PDU log, ticks the progress delegate and is forwarded to
            // OnSendData. All exceptions are swallowed so that a failing listener does not
            // propagate into the communication code.
            try
            {
                if (_log != null)
                {
                    _log.WriteLog(info.DeviceNo + "  " + cmdData);
                }
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }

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
        /// 接收数据
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            // This mirrors RecvSendData for incoming frames. Sent and received lines share one log
            // and are told apart only by order.
            try
            {
                if (_log != null)
                {
                    _log.WriteLog(info.DeviceNo + "  " + cmdData);
                }
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }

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
        /// 释放启动的线程
        /// </summary>
        public void Release()
        {
            // Release is idempotent: deviceClass is null after the first call, so a second call
            // does nothing. bEnd is set first so that the worker's loops stop at their next check.
            if (this.deviceClass != null)
            {
                info.bEnd = true;
                Disonnectmeter();
                deviceClass = null;
                 dlmsOper = null;
            }
            
        }
        /// <summary>
        /// 断开表的连接
        /// </summary>
        protected void Disonnectmeter()
        {
            // The status message and the disconnect run only when the device reports ConnectOk. If
            // DisConnected throws, the remaining statements in the try are skipped, but the icon
            // is still refreshed from whatever state deviceClass holds.
            if (deviceClass.connected == ConnectResult.ConnectOk)
            {
                RecvSubFormMessageState(Const.S_Disconn, en_state.en_normal);
                try
                {
                    if (dlmsOper != null)
                    {
                        dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                    }
                    if (deviceClass != null)
                    {
                        deviceClass.connected = ConnectResult.NotConnected;
                    }

                    RecvSubFormMessageState("DisConnected OK.", en_state.en_normal);
                }
                catch (Exception)
                {
                }
                SetItemImage_Connect();
            }
        }

        /// <summary>
        /// 显示状态消息
        /// </summary>
        /// <param name="message">消息内容</param>
        /// <param name="state">状态</param>
        protected void RecvSubFormMessageState(string message, en_state state)
        {
            // The actual text, colour and file log come from ShowStatusMessage. This wrapper only
            // adds the repaint for UI-thread callers.
            ShowStatusMessage(message, state);
            // DoEvents lets the form repaint while the caller is still busy. Calls from the worker
            // thread are posted to the UI thread, which repaints by itself.
            if (!com.sl_text.InvokeRequired)
            {
                Application.DoEvents();
            }
        }
        /// <summary>
        /// 显示状态消息并记录日志
        /// </summary>
        private void ShowStatusMessage(string message, en_state state)
        {
            // 在连接到数据库的时候出现InvalidOperationException异常时捕捉
            try
            {
                // From a worker thread, the same call is posted to the UI thread and this
                // invocation returns at once. All label changes and SaveReadLog writes therefore
                // happen on the UI thread, after the worker has moved on.
                if (com.sl_text.InvokeRequired)
                {
                    com.sl_text.BeginInvoke(new MethodInvoker(() => ShowStatusMessage(message, state)));
                    return;
                }
                // Errors show as bold 10pt red, warnings as bold 10pt blue, and every other state
                // as regular 9pt green.
                switch (state)
                {
                    case en_state.en_error:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 10f, FontStyle.Bold);
                        com.sl_text.ForeColor = Color.Red;
                        break;
                    case en_state.en_warning:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 10f, FontStyle.Bold);
                        com.sl_text.ForeColor = Color.Blue;
                        break;

                    default:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 9f);
                        com.sl_text.ForeColor = Color.Green;
                        break;
                }

                com.sl_text.Text = message;

                SaveReadLog(message);
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// 设置连接状态图片（未连接 - 已连接）
        /// </summary>
        protected void SetItemImage_Connect()
        {
            // Nothing is done when Release has already cleared deviceClass.
            try
            {
                if (deviceClass != null)
                {
                    if (deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        info.iConnected = 1;    // 已经连接
                    }
                    else
                    {
                        info.iConnected = 0;    // 没有连接
                    }

                    // iConnected was set to 0 or 1 just above, so this picks image 1 for not
                    // connected and image 2 for connected. Image 0 belongs to the value -1.
                    Image image = (info.iConnected == -1 ? imageMulti.Images[0] : (info.iConnected == 0 ? imageMulti.Images[1] : imageMulti.Images[2]));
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
            catch (System.InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// 设置结果图片（数据采集失败 - 数据采集成功）
        /// </summary>
        protected void SetItemImage_ReadResult(bool bSucc)
        {
            try
            {
                // Image 5 means success. On failure, image 3 is used when no attempt start time is
                // recorded and image 4 when one is. For example, a failed SetDateTime leaves
                // ReadTime_Start filled, so image 4 appears.
                Image image = (bSucc ? imageMulti.Images[5] : (string.IsNullOrEmpty(info.ReadTime_Start) ? imageMulti.Images[3] : imageMulti.Images[4]));
                if (com.imgRlt.InvokeRequired)
                {
                    com.imgRlt.BeginInvoke(new MethodInvoker(() => com.imgRlt.Image = image));
                }
                else
                {
                    com.imgRlt.Image = image;
                }
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        #region 自动连接并读取数据相关的函数
        /// <summary>
        /// 启动设置时钟线程
        /// </summary>
        public void Start()
        {
            // The colons are stripped from the range label so it can be used as a file name. A
            // range "08:00-09:00" on device "123" gives "[0800-0900]-123.log".
            string curTimeRangeLabel = string.Format("[{0}]-{1}.log", info.TimeRange.Replace(":", ""), info.DeviceNo);
            // This replaces the default path, so from here on SaveReadLog writes to the
            // SetTimeResult\InfoLog folder under ReadResultSavePath. Leading and trailing
            // backslashes are trimmed before the subfolder is appended.
            this.path = ReadResultSavePath.Trim('\\') + @"\SetTimeResult\InfoLog\" + curTimeRangeLabel;
            string pdupath = ReadResultSavePath.Trim('\\') + @"\SetTimeResult\PduLog\Pdu-" + curTimeRangeLabel;
            _log = BLL.LogManager.GetInstance(pdupath);
            try
            {
                // A new worker is created only when no earlier one is still running, so calling
                // Start twice does not run two loops against the same operator.
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(new ThreadStart(AutoConnectAndRead));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ee)
            {
                // 异常提示
                this.RecvSubFormMessageState("Error." + ee.Message.ToString(), en_state.en_error);
            }
        }
        /// <summary>
        /// 连接电能表
        /// </summary>
        /// <returns>连接结果</returns>
        private ConnectResult ConnectMeter()
        {
            // Up to three connection rounds are made. The last ConnectResult is returned whether
            // or not any round succeeded.
            ConnectResult ret = ConnectResult.NotConnected;
            for (int i = 0; i < 3; i++)
            {
                if (info.bEnd)
                {
                    return ConnectResult.NotConnected;
                }

                // The two-second margin stops a new connection attempt that could not finish
                // before the deadline; once it trips, bEnd is set so every later pass and the
                // caller's retries stop as well.
                if (DateTime.Now.AddSeconds(2) > endTime) //大于等于测试时间倒计时结束
                {
                    info.bEnd = true;
                    return ret;
                }

                try
                {
                    // 如果当前处于连接状态，先进行正常的断开连接，再进行重连接
                    if (deviceClass != null && deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        // An existing session is closed before reconnecting, so each attempt
                        // starts from a disconnected state.
                        deviceClass.DisConnect(dlmsOper);
                    }

                    ret = Connect(this.deviceClass);
                    if (ret == ConnectResult.ConnectOk)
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
                catch (Exception ex)
                {
                    // An exception counts as a failed attempt, and the loop goes on to the next
                    // round.
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                }
            }
            return ret;
        }
        /// <summary>
        /// 自动连接并读取数据
        /// </summary>
        public void AutoConnectAndRead()
        {
            // The deadline and bEnd are checked on entry, which makes them the stop condition for
            // both retries below; the bEnd test inside this branch can only be reached if
            // another thread sets it in between.
        retry:
            if (DateTime.Now < endTime && info.bEnd == false)
            {
                // Success is reported only through the value SetDateTime returns.
                bool bSetTimeOK = false;
                if (info.bEnd)
                {
                    Release();
                    return;
                }

                if (deviceClass != null && deviceClass.connected != ConnectResult.ConnectOk)
                {
                    ConnectMeter();
                    // Each failed round of up to three attempts starts over, until endTime passes
                    // or bEnd is set.
                    goto retry;
                }

                // 开始设置时钟
                bSetTimeOK = SetDateTime();

                // The result icon is updated before any retry, so a failure shows image 4 while
                // the next attempt is prepared.
                info.ReadResult = bSetTimeOK;
                SetItemImage_ReadResult(info.ReadResult);
                if (bSetTimeOK == false)
                {
                    // 如果还没有超过断电时间，则可以继续读取
                    if (DateTime.Now.AddSeconds(5) < endTime)
                    {
                        // The timing fields are cleared before retrying, so the next SetDateTime
                        // records fresh values. Retries stop five seconds before endTime: with
                        // endTime at 10:00:00, a failure at 09:59:56 gives 10:00:01, which is not
                        // earlier, so the loop ends.
                        info.ReadTime_Start = "";
                        info.ReadTime_End = "";
                        info.ReadTime_UsedTotal = 0;
                        goto retry;
                    }
                }

                // 得到了想要的结果或已经超过了读表测试时间
                Release();
                // This runs after Release, but com is untouched by Release, so the final status
                // still reaches the label.
                this.RecvSubFormMessageState(info.TimeRange + " " + (info.ReadResult ? "Success" : "Failed"), (info.ReadResult ? en_state.en_normal : en_state.en_error));
            }
            else
            {
                // 需要关闭表的连接
                Release();

                // 已经超过了读表测试时间
                string infomation = "Failed";
                // This branch is reached when the deadline has passed or bEnd was already set on
                // entry. Release has run by then, so the connection is dropped before the warning
                // appears.
                this.RecvSubFormMessageState(infomation, en_state.en_warning);

                // The result icon falls back to image 3 or 4, depending on whether an attempt
                // start time was recorded.
                SetItemImage_ReadResult(false);
            }
        }
        /// <summary>
        /// 设置表时间为当前时间，并广播到相邻电能表
        /// </summary>
        /// <returns>设置时间是否成功</returns>
        private bool SetDateTime()
        {
            bool ret = false;
            // Every call, including a retry, restarts the timing, so ReadTime_UsedTotal covers
            // only the latest attempt.
            dtReadStart = DateTime.Now; // 每次进入该函数即为开始时间
            info.ReadTime_Start = dtReadStart.ToString("yyyy-MM-dd HH:mm:ss");

            DateTime now = DateTime.Now;
            // By default the PC clock is used, with month, day, hour, minute and second padded to
            // two digits.
            Melsazo.DLMS.CustomDateTime dateTime = new Melsazo.DLMS.CustomDateTime(now.Year.ToString(), now.Month.ToString("D2"), now.Day.ToString("D2"), "FF", now.Hour.ToString("D2"), now.Minute.ToString("D2"), now.Second.ToString("D2"));
            if (isUsePCTime == false)
            {
                // With isUsePCTime false, the date comes from dtSetTime_Date and the time from
                // dtSetTime_Time. These values are passed without two-digit padding, so March is
                // "3", not "03".
                dateTime = new Melsazo.DLMS.CustomDateTime(dtSetTime_Date.Year.ToString(), dtSetTime_Date.Month.ToString(), dtSetTime_Date.Day.ToString(), "FF", dtSetTime_Time.Hour.ToString(), dtSetTime_Time.Minute.ToString(), dtSetTime_Time.Second.ToString());
            }
            dateTime.ClockStatus = "FF";
            dateTime.Deviation = "8000";
            TimeClock time = new TimeClock(null);
            time.oBis = "0000010000FF";
            // A local copy keeps the null check and the call on the same reference, even if
            // Release clears dlmsOper on another thread. When oper is null, the result is false
            // and nothing is sent.
            DLMSOperator oper = dlmsOper;
            ret = time != null && oper != null && time.SetDateTime(oper, dateTime);

            dtReadEnd = DateTime.Now;
            info.ReadTime_End = dtReadEnd.ToString("yyyy-MM-dd HH:mm:ss");
            // The elapsed time is kept in seconds, rounded to two places. For example, 1.23456 s
            // is stored as 1.23.
            info.ReadTime_UsedTotal = Math.Round((dtReadEnd - dtReadStart).TotalSeconds, 2);

            // On failure, the operator's last error text is appended, so the row and the log show
            // why the write was refused.
            string infomation = "Set Date Time(" + dateTime.ToString() + ") " + (ret ? "Success" : "Failed:" + (oper != null ? oper.GetClassDLMS.ErrorMessage : ""));
            this.info.ResultMessage = infomation;
            this.RecvSubFormMessageState(infomation, (ret ? en_state.en_normal : en_state.en_error));
            return ret;
        }
        /// <summary>
        /// 将 DeviceClass 中的 MAC 地址传递给BLL层
        /// </summary>
        private void PopulateMacAddrToBLLLayer(DeviceClass device)
        {
            if (dlmsOper != null && device != null)
            {
                // The client type and public address must be on the operator before the keys are
                // loaded and the connection is opened in Connect.
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }

        /// <summary>
        /// 连接表
        /// </summary>
        /// <param name="device">DeviceClass类[包含了必要信息]</param>
        /// <returns>连接成功的类型</returns>
        private ConnectResult Connect(DeviceClass device)
        {
            ConnectResult ret = ConnectResult.NotConnected;
            if (device != null)
            {
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                try
                {
                    // An IP string with neither ':' nor '.' is taken as a serial port number. If
                    // it does not parse as an integer, the exception is swallowed and the operator
                    // keeps its previous port.
                    if (info.IP.IndexOf(":") < 0 && info.IP.IndexOf(".") < 0)   // 是COM口
                    {
                        try
                        {
                            dlmsOper.GetClassDLMS.communicationParameters.CommPortParam.PortNumber = Convert.ToInt32(info.IP);
                        }
                        catch
                        {
                        }
                    }
                    // bEnd is checked before and after the blocking connect, so a Release during
                    // either step returns NotConnected without further work.
                    if (info.bEnd)
                    {
                        return ConnectResult.NotConnected;
                    }

                    PopulateMacAddrToBLLLayer(device);
                    Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
                    this.DeviceConnect(device);
                    if (info.bEnd || device == null || dlmsOper == null)
                    {
                        return ConnectResult.NotConnected;
                    }

                    // The outcome is mirrored into Global._connected, so other code reading that
                    // global sees this meter's last result.
                    ret = Global._connected = device.connected;
                    if (ret == ConnectResult.ConnectOk)
                    {
                        // A key is filled in only when the operator has none, so a key already
                        // chosen is kept.
                        if (String.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device);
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
                    // Any exception makes the method return the value ret held when the error
                    // occurred.
                    return ret;
                }
            }
            return ret;
        }
        /// <summary>
        /// 连接具体实现
        /// </summary>
        /// <param name="device">连接的类[包含了必要信息]</param>
        protected virtual void DeviceConnect(DeviceClass device)
        {
            // This is virtual so that a derived class can change how the link is opened. Connect
            // reads device.connected afterwards, so an override must update that field.
            if (device != null && dlmsOper != null)
            {
                device.connect(dlmsOper, Global.commType);
            }
        }
        #endregion
        /// <summary>
        /// 记录采集日志
        /// </summary>
        /// <param name="cmd">记录内容</param>
        protected void SaveReadLog(string cmd)
        {
            try
            {
                // Each entry gets a millisecond timestamp, and WriteLine after ";\r\n" leaves a
                // blank line between entries.
                cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff : ") + cmd;

                // The folder is taken from the path up to its last backslash. It is created on
                // demand, because the SetTimeResult folders from Start may not exist yet.
                string temp = path.Substring(0, path.LastIndexOf("\\"));
                // 如果目录不存在则创建
                if (!Directory.Exists(temp))
                {
                    Directory.CreateDirectory(temp);
                }

                FileInfo fi = new FileInfo(path);
                StreamWriter sw = null;
                // The file is created on first use and appended to afterwards. Any I/O error is
                // swallowed so that logging cannot stop the caller.
                if (!fi.Exists)
                {
                    sw = fi.CreateText();
                }
                else
                {
                    sw = fi.AppendText();
                }

                sw.WriteLine(cmd + ";\r\n");
                sw.Flush();
                sw.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}

/*
 * Drives one DCU over a DLMS connection. It sends firmware images to the device, either as a new,
 * delayed or resumed transfer or through an FTP transfer-initiate. It also reads the firmware
 * version, and reads and writes the GPRS, SFTP upload, auto-read and ping settings. Default values
 * for the settings come from QuickUpgradeSet.ini beside the executable, keyed per city chosen in
 * cbCity, and the same file keeps the FTP image ID and size. Most button actions run between
 * Global.Start/End and setComponentEnable(false/true) and report through the status bar and the
 * send/receive log. The setting reads and writes reuse one shared ClassData object, so each step
 * sets its own OBIS code and attribute first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using System.Threading;
using System.Diagnostics;
using System.Reflection;



using BLL;
using DAL;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using Melsazo.DLMS;
using Utils;
using FarsiLibrary.Utils;

namespace SmartSet.Tools
{
    public partial class DcuUpgradeAndSetForm : SmartSet.Common.Forms.BasicForm
    {
      	/// <summary>
      	/// Connection used for all device requests. It is set only by the two-argument constructor,
      	/// and several actions check it for null before talking to the device.
      	/// </summary>
      	private BLL.DLMSOperator Dlmsoper;
		/// <summary>
		/// Supplies meterparam for the firmware version read and the calendar flag that switches
		/// delayed upgrades to Persian dates.
		/// </summary>
		private MeterClass meterClass;
		/// <summary>
		/// City names in the same order as the cbCity items; index i holds key City(i+1) from the
		/// ini file. It stays null when CityCount is 0 or missing.
		/// </summary>
		private string[] arrCityInfo;
        /// <summary>
        /// Carries the GPRS parameter block between steps. Read fills it for
        /// ShowGprsCommunicationParameter, and FillGprsCommunicationParameter overwrites it before
        /// Set writes it.
        /// </summary>
        private SmartSet.Forms.GPRSCommunicationParameterClass gPRSCommunicationParameterClass = new SmartSet.Forms.GPRSCommunicationParameterClass("0.0.96.50.8.255");
        
        #region 日志状态栏按钮
        ToolStripDropDownButton sbtn_Log;
        ToolStripMenuItem showLogToolStripMenuItem;
        ToolStripMenuItem monitorToolStripMenuItem;
        ToolStripMenuItem clearToolStripMenuItem;
        /// <summary>
        /// Builds the Log drop-down with Clear, Show log and Monitor items. It adds to statusbar,
        /// so it must run after InitializeComponent, and Load reads showLogToolStripMenuItem, so
        /// the form relies on this having run.
        /// </summary>
        private void AddLogStatusButton()
        {
            sbtn_Log = new ToolStripDropDownButton();
            showLogToolStripMenuItem = new ToolStripMenuItem();
            monitorToolStripMenuItem = new ToolStripMenuItem();
            clearToolStripMenuItem=new ToolStripMenuItem();
            statusbar.Items.Add(sbtn_Log);


            //
            // sbtn_Log
            //
            this.sbtn_Log.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.sbtn_Log.DropDownItems.AddRange(new ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.showLogToolStripMenuItem,
            this.monitorToolStripMenuItem});
            // The icon comes from this form's own resource file under the key "sbtn_Log.Image",
            // the same way the designer loads tsddb_Help.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuUpgradeAndSetForm));
            this.sbtn_Log.Image = ((System.Drawing.Image)(resources.GetObject("sbtn_Log.Image")));
            this.sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sbtn_Log.Name = "sbtn_Log";
            this.sbtn_Log.Size = new System.Drawing.Size(29, 20);
            this.sbtn_Log.Text = "Log";

            // 
            // showLogToolStripMenuItem
            // 
            this.showLogToolStripMenuItem.Checked = true;
            // Starts checked to match bShowLog, which also starts true.
            this.showLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            this.showLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.showLogToolStripMenuItem.Text = "Show log";
            this.showLogToolStripMenuItem.Click += new System.EventHandler(this.showLogToolStripMenuItem_Click);
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorToolStripMenuItem.Checked = true;
            // Starts checked to match bMonitor, which also starts true.
            this.monitorToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.monitorToolStripMenuItem.Text = "Monitor";
            this.monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);

            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
        }
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtb_Log.Clear();
        }
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check mark is flipped by hand because CheckOnClick is not set. bMonitor then
            // gates both SendDataLog and ReceiveDataLog.
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;

        }
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flipped by hand as well; ShowLog then hides or shows the whole log panel, not just
            // the text.
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        bool bMonitor = true;
        bool bShowLog = true;
        void ShowLog()
        {
            pnl_Log.Visible = bShowLog;
        }
        /// <summary>
        /// Write-only, and it assigns bShowLog. Load later copies that value into the Show log
        /// check mark and the panel visibility, so setting it before the form is shown decides
        /// whether the log panel starts visible.
        /// </summary>
        public bool MonitorLog
        {
            set { bShowLog = value; }
        }
        #endregion
       
		/// <summary>
		/// Number of received frames since the last progress step, counted only while
		/// Global.IsReadProfile is set.
		/// </summary>
		public int RecvCount;
        // 在接收进度条时，每超过40帧会重置
        public void RecvShowPrgress()
        {
            if (Global.IsReadProfile)
            {
                RecvCount++;
                // The counter resets only after it passes 40. So the 41st call advances the bar by
                // 5 and sets RecvCount back to 0, giving one step every 41 frames.
                if (RecvCount > 40)
                {
                    RecvSubFormProgress(5);
                    RecvCount = 0;
                }
            }
        }


		//委托实现状态栏显示
        public void RecvSubFormMessageState(string message, en_state state)
        {
            
            // Worker threads call this too, and Invoke blocks them until the label is updated.
            // Only the direct path pumps messages with DoEvents, so the label repaints while the
            // UI thread is busy with a blocking device call.
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(
                            delegate()
                            {
                                ShowStatusMessage(message, state);
                            }
                            ));
            }
            else
            {
                ShowStatusMessage(message, state);
                Application.DoEvents();
            }
        }
		////更新状态栏信息
        public void ShowStatusMessage(string message, en_state state)
        {
            // Errors show bold red, warnings bold blue, and anything else regular black at size 9.
            // A new Font is created on every call.
            switch (state)
            {
                case en_state.en_error:
                    this.sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                    this.sl_text.ForeColor = System.Drawing.Color.Red;
                    break;
                case en_state.en_warning:
                    this.sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                    this.sl_text.ForeColor = System.Drawing.Color.Blue;
                    break;
                default:
                    this.sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 9);
                    this.sl_text.ForeColor = System.Drawing.Color.Black;
                    break;
            }
            this.sl_text.Text = message;
        }

        //代理处理进度条
        public void RecvSubFormProgress(int val)
        {
            // Same marshalling pattern as the status text; the stepping itself is in ProgressPos.
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker
                (
                            delegate()
                            {
                                ProgressPos(val);
                            }
                 ));
            }
            else
            {
                ProgressPos(val);
            }

        }

        // 控制进度条
        public void ProgressPos(int val)
        {
            if (sb_rgbar != null)
            {
                // Zero hides the bar and parks it at Maximum, so the next nonzero call sees Value
                // == Maximum and restarts from Minimum. With the default 0..100 range,
                // ProgressPos(5) after a reset shows 5. Increment stops at 100, and the call after
                // that wraps back to 0 before adding.
                if (val == 0)
                {
                    sb_rgbar.Visible = false;
                    // 进度重置
                    sb_rgbar.Value = sb_rgbar.Maximum;
                }
                else
                {
                    sb_rgbar.Visible = true;
                    if (sb_rgbar.Value == sb_rgbar.Maximum)
                    {
                        // 进度重置
                        sb_rgbar.Value = sb_rgbar.Minimum;
                    }
                    sb_rgbar.Increment(val);
                }
                Application.DoEvents();
            }
        }

        public void RecvUpdateProcess(int val)
        {
            // Percentage callback for the firmware transfer. The bar stays visible below 100,
            // hides at 100, and the number is echoed in the status text, e.g. "42%". val goes
            // straight into Value, so it must lie within the bar's range, which is 0..100 by
            // default and unchanged in the designer.
            sb_rgbar.Visible = (val < 100);
            sb_rgbar.Value = val;
            RecvSubFormMessageState( val.ToString() +"%", en_state.en_normal);
            Application.DoEvents();
        }

		/// <summary>
		/// Constructor for the designer only: it neither connects the delegates nor adds the Log
		/// button.
		/// </summary>
		public DcuUpgradeAndSetForm()
		{
			InitializeComponent();
		
		}
		/// <summary>
		/// Passes the three callbacks to the base form, so status text, progress steps and firmware
		/// percentages coming from device code land in this form's status bar. It then adds the Log
		/// button.
		/// </summary>
		public DcuUpgradeAndSetForm(BLL.DLMSOperator _dlmsOper, MeterClass _meterClass)
		{
			InitializeComponent();
		
			this.Dlmsoper = _dlmsOper;
            this.meterClass = _meterClass;

            //设置子窗体所引用的代理
            this.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new DelegateProgress(this.RecvSubFormProgress));
            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));
        
            AddLogStatusButton();
		}


        public void OnSendData(string cmd)
        {
            //外部线程和GUI线程处理
            if (this.rtb_Log.InvokeRequired)
            {
                // Outgoing frames are written to rtb_Log in red, moved onto the UI thread when the
                // caller is a worker thread.
                this.rtb_Log.Invoke(new MethodInvoker
                    (
                      delegate { SendDataLog(cmd); }
                    ));
            }
            else
            {
                SendDataLog(cmd);
            }
        }

        //接收数据
        public void OnReceiveData(string cmd)
        {
            //外部线程和GUI线程处理
            if (this.rtb_Log.InvokeRequired)
            {
                // Incoming frames take the same route but are written in green by ReceiveDataLog.
                this.rtb_Log.Invoke(new MethodInvoker
                    (
                      delegate { ReceiveDataLog(cmd); }
                    ));
            }
            else
            {
                ReceiveDataLog(cmd);
            }
        }

        #region ReceiveDataLog

        //接收数据
        private void ReceiveDataLog(string cmd)
        {
            // Nothing is logged while the form is hidden or Monitor is off. A failed write is only
            // recorded through LoggingService and never reaches the caller.
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, System.Drawing.Color.Green);
                }
                catch (System.Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
        }
        #endregion

        #region SendDataLog
        private void SendDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    // Same gate and error handling as ReceiveDataLog; only the colour differs.
                    Global.WriteLog(rtb_Log, cmd, System.Drawing.Color.Red);
                }
                catch (System.Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
        }
        #endregion


        #region "按钮事件处理"
		private void btn_Exit_Click(object sender, EventArgs e)
		{
			this.Close();
		}


		//选择升级文件
		private void btnPathProfile_Click(object sender, EventArgs e)
		{
			// Only a confirmed choice replaces the path; cancelling keeps the previously chosen
			// file.
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.tb_path.Text = openFileDialog1.FileName;
			}
		}

        //设置控件可用状态
        private void setComponentEnable(bool isEnable)
        {
            // Safe to call from any thread, because it re-invokes itself on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => setComponentEnable(isEnable)));
            }
            else
            {
                this.btnPathProfile.Enabled = isEnable;
                this.ck_later.Enabled = isEnable;
                if (isEnable)
                {
                    // When re-enabling, the date and time pickers follow ck_later rather than
                    // isEnable, so they stay locked unless a delayed upgrade is ticked.
                    this.fdp_date_new.Enabled = ck_later.Checked;
                    this.dtp_time.Enabled = ck_later.Checked;
                }
                else
                {
                    this.fdp_date_new.Enabled = isEnable;
                    this.dtp_time.Enabled = isEnable;   
                }
                this.btn_ResumeTransfer.Enabled = isEnable;
                this.btn_set.Enabled = isEnable;
                this.btnFtpConfig.Enabled = isEnable;
                this.btn_InitTransfer.Enabled = isEnable;
                this.btnReadFirmwareVersion.Enabled = isEnable;
                this.cbCity.Enabled = isEnable;
                this.btnSetParameters.Enabled = isEnable;
                this.btnReadParameters.Enabled = isEnable;
                this.btn_Exit.Enabled = isEnable;
            }
        }

		/// <summary>
		/// Serves both upgrade buttons: the designer wires btn_set (Tag "0") and btn_ResumeTransfer
		/// (Tag "1") to this handler. The tag picks a new UpdateImage or a ContinueLastUpdate.
		/// </summary>
		private void btn_set_Click(object sender, EventArgs e)
		{
			Global.Start(sender as Button, this);
            setComponentEnable(false);
			// Tag "0" becomes 0 and "1" becomes 1. Only 0 selects a new transfer, so any other tag
			// value takes the resume branch.
			int state = System.Convert.ToInt16((sender as Button).Tag);
			try
			{
				// An empty path shows the label text as the prompt and returns; the finally block
				// still re-enables the controls.
				if (string.IsNullOrEmpty(tb_path.Text.Trim()))
				{
                    DialogForm.Msg(lab_select.Text.Trim());                    
					return;
				}
                string name = Path.GetFileName(tb_path.Text.Trim());

                // Without a connection or a meter description, the handler does nothing further
                // and shows no message.
                if (this.Dlmsoper != null && meterClass != null)
				{
					int recvState = 0;

					try
					{
                        // 设置OBIS
                        Dlmsoper.GetClassDLMS.classImageTransfer.OBISCode = "00002C0000FF";

                        // This Set runs before any image block is sent. If it throws, the catch
                        // below reports the failure and no transfer starts.
                        if (Global.metertype == EN_MeterType.Mt_Amber)
                        {
                            // Amber表需要先激活
                            Dlmsoper.GetClassDLMS.classImageTransfer.AttributeID = 0x05;
                            Dlmsoper.GetClassDLMS.classImageTransfer.ImageTransferEnabled = true;
                            Dlmsoper.GetClassDLMS.classImageTransfer.Set();
                        }

						//更新通知
                        Dlmsoper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                        // The callbacks are assigned again on every run, so state changes and
                        // progress of this transfer reach the status bar.
                        Dlmsoper.GetClassDLMS.classImageTransfer.OnUpdateProcess = OnUpdateProcess;
						// 稍后升级
						if (ck_later.Checked)
						{
							// The date comes from fdp_date_new, but hour, minute and second are
							// overwritten just below from dtp_time. The day of week is taken from
							// the Gregorian date and written as two hex digits, e.g. 3 becomes
							// "03".
							DateTime setdate = this.fdp_date_new.SelectedDateTime;
							CustomDateTime datetime = new CustomDateTime(setdate.Year.ToString(), setdate.Month.ToString(),
                                setdate.Day.ToString(), Global.GetDayOfWeekByDlms(setdate.DayOfWeek).ToString("X2"), 
                                setdate.Hour.ToString(), setdate.Minute.ToString(), setdate.Second.ToString());

							//修正之前秒、时分的Bug,此处不转换
							datetime.Hour = dtp_time.Value.Hour.ToString();
							datetime.Minute = dtp_time.Value.Minute.ToString();
							datetime.Seconds = dtp_time.Value.Second.ToString();

                            // When the meter uses calendar 1, year, month and day are replaced by
                            // the Persian conversion of the same date. The time fields and the day
                            // of week stay as set above.
                            if (meterClass.calendar == 1)
                            {
                                PersianDate pdate = PersianDateConverter.ToPersianDate(setdate);
                                datetime.Year = pdate.Year.ToString();
                                datetime.Month = pdate.Month.ToString();
                                datetime.Dayofmonth = pdate.Day.ToString();
                            }

                            // State 0 starts a new transfer scheduled for datetime; otherwise the
                            // previously interrupted transfer is continued with the same file.
                            if (state == 0)
                            {
                                recvState = Dlmsoper.GetClassDLMS.classImageTransfer.UpdateImage(tb_path.Text, name, datetime);
                            }
                            else
                            {
                                // 重续上次升级
                                recvState = Dlmsoper.GetClassDLMS.classImageTransfer.ContinueLastUpdate(tb_path.Text, name, datetime, true, false, false);
                            }

							// Only a return of 0 counts as success; any other code falls through
							// to the error text below.
							if (recvState == 0)// 0为成功
							{
								ShowStatusText(btn_set.Text +" "+ Const.S_Succ);
							}

                        }
                        else
                        {
                            // Without a scheduled time, the same two calls run with overloads that
                            // take no datetime.
                            if (state == 0)
                            {
                                // 命令立即执行
                                recvState = Dlmsoper.GetClassDLMS.classImageTransfer.UpdateImage(tb_path.Text, name);
                            }
                            else
                            {
                                // 重续上次升级
                                recvState = Dlmsoper.GetClassDLMS.classImageTransfer.ContinueLastUpdate(tb_path.Text, name, true, false, false);
                            }
                            // After an immediate upgrade the link is gone, so success is reported
                            // as a disconnection and the user is sent to check the meter and
                            // reconnect.
                            if (recvState == 0)// 0为成功
                            {
                                this.ShowStatusText("Meter is disconnected for upgrading");

                                Common.Forms.DialogForm.Msg("Meter is disconnected for upgrading, Please check meter LCD and reconnect to query upgrade result.");
                            }
                        }

						// Nonzero codes from either branch are turned into text by
						// Global.GetUpdateErrInfo and shown as an error.
						if (recvState != 0)
						{
							string str = Global.GetUpdateErrInfo(recvState);  
							ShowStatusText(btn_set.Text + " " + Const.S_Fail+":"+str, en_state.en_error);
						}
					}
					catch (System.Exception ex)
					{
						// Exceptions from the transfer are shown in the status bar and not
						// rethrown, so the finally block always runs.
						ShowStatusText(btn_set.Text +" "+Const.S_Fail + ":" + ex.Message, en_state.en_error);
					}
				}
			}
			finally
			{
				setComponentEnable(true);
                Global.End(sender as Button, this);               
			}
		}
        /// <summary>
        /// 升级状态回调
        /// </summary>
        /// <param name="state"></param>
        private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            // Turns each state reported during the transfer into readable text through
            // Global.GetActivateStatusDescription.
            this.ShowStatusText(Global.GetActivateStatusDescription(state));
        }

		/// <summary>
		/// 查询激活状态
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Query_Click(object sender, EventArgs e)
		{
			Global.Start(sender as Button, this);
			setComponentEnable(false);
			try
			{
				if (this.Dlmsoper != null)
				{
					FirmwareUpdateState state = FirmwareUpdateState.Initializing;
                    //设置OBIS
                    Dlmsoper.GetClassDLMS.classImageTransfer.OBISCode = "00002C0000FF";

					// state starts as Initializing and is replaced only through the ref argument.
					// On success it is shown both in a dialog and in the status bar.
					if (Dlmsoper.GetClassDLMS.classImageTransfer.QueryFirmwareActivateStatus(ref state))
					{
                        DialogForm.Msg("Firmware activate status is:\r\n" + Global.GetActivateStatusDescription(state));
						ShowStatusText("Query activate status " + Const.S_Succ);
					}
					else
					{
						ShowStatusText("Query activate status " + Const.S_Fail, en_state.en_error);
					}
				}
			}
			catch (System.Exception ex)
			{
				ShowStatusText("Query activate status " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
			}
			finally
			{
				setComponentEnable(true);
                Global.End(sender as Button, this);
			}
		}
		#endregion

		#region "文本框事件处理"
        //文本框判断输入事件
		private void tb_Size_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Each key press in the size box is passed to Global.CheckHexNumber; the box is later
			// parsed as base 16.
			Global.CheckHexNumber(sender, e);
		}
		#endregion

        //FTP升级
        private void btn_InitTransfer_Click(object sender, EventArgs e)
		{
			Global.Start(sender as Button, this);
			setComponentEnable(false);
			try
			{
                // Image ID and size are saved to the ini file before anything is sent, so the next
                // Load refills them even when the transfer fails.
                IniFile ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "QuickUpgradeSet.ini");
                try
                {
                    ini.WriteString("FTP", "IMAGEID", this.tb_ImageID.Text);
                    ini.WriteString("FTP", "IMAGESIZE", this.tb_Size.Text);
                }
                finally
                {
                    ini = null;
                }              
                if (this.Dlmsoper != null)
				{
                    //设置OBIS
                    Dlmsoper.GetClassDLMS.classImageTransfer.OBISCode = "00002C0000FF";
                    // The size is parsed as hexadecimal, so "1A00" becomes 6656. An empty or
                    // non-hex box throws, and the catch shows that as an error.
                    if (Dlmsoper.GetClassDLMS.classImageTransfer.TransferInitiate(this.tb_ImageID.Text,Convert.ToUInt32(this.tb_Size.Text,16)))
					{
						this.ShowStatusText(btn_InitTransfer.Text +" "+Const.S_Succ);
					}
					else
					{
						this.ShowStatusText(btn_InitTransfer.Text + " " + Const.S_Fail, en_state.en_error);
					}
				}
			}
			catch (System.Exception ex)
			{
				this.ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				setComponentEnable(true);
                Global.End(sender as Button, this);

			}
		}

		private void ck_later_CheckedChanged(object sender, EventArgs e)
		{
			this.fdp_date_new.Enabled = ck_later.Checked;
			this.dtp_time.Enabled = ck_later.Checked;
		}

        #region 窗体加载、事件
		private void DcuUpgradeAndSetForm_Load(object sender, EventArgs e)
		{
            // The check mark mirrors bShowLog, which MonitorLog may have changed before the form
            // was shown.
            this.showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();
            LoadParameters_FromIni();
            // When Global.IsRoseVersion_DcuUpgrade is set, the whole parameter group is hidden and
            // the form shrinks to 305 pixels high.
            if (Global.IsRoseVersion_DcuUpgrade)
            {
                this.groupBox1.Visible = false;
                this.Height = 305;
            }
		}

		//读取DCU的FirmwareVersion
		private void btnReadFirmwareVersion_Click(object sender, EventArgs e)
		{
			// Unlike the other actions, this one does not disable the controls. Its exceptions are
			// shown and not rethrown, which matters because btnReadParameters_Click calls it
			// first.
			Global.Start(sender as Button, this);
			try
			{
                this.ShowStatusText("Read DCU FirmwareVersion......");
                // ReadFirmwareVersion stores the answer in meterparam, and the box copies
                // FirmwareVersin.Result from there.
                meterClass.meterparam.ReadFirmwareVersion(Dlmsoper);
                txFirmwareVersion.Text = meterClass.meterparam.FirmwareVersin.Result;
                this.ShowStatusText("Read DCU FirmwareVersion OK");
			}
			catch (System.Exception ex)
			{
                this.ShowStatusText(ex.Message, en_state.en_error);
			}
            finally
            { Global.End(sender as Button, this); }
		}
	    //读取ini文件的城市列表及FTP参数
		private void LoadParameters_FromIni()
		{
            IniFile ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "QuickUpgradeSet.ini");
            try
            {
                // CityCount decides how many City keys are read: with 3, keys City1 to City3 fill
                // both arrCityInfo and the combo. With 0 or a missing key, the combo keeps the
                // items it already has, none from the designer.
                int count = ini.ReadInteger("CityInformation", "CityCount", 0);
                if (count > 0)
                {
                    arrCityInfo = new string[count];
                    cbCity.Items.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        this.arrCityInfo[i] = ini.ReadString("CityInformation", "City" + (i + 1).ToString(), ""); ;
                        this.cbCity.Items.Add(this.arrCityInfo[i]);
                    }
                }


                // The image ID and size written by the last Initiate transfer come back here;
                // missing keys leave the boxes empty.
                this.tb_ImageID.Text =  ini.ReadString("FTP", "IMAGEID", "");
                this.tb_Size.Text = ini.ReadString("FTP", "IMAGESIZE", "");
            }
            finally
            {
                ini = null;
            }

		}

        //选择城市下拉,事件
		private void cbCity_SelectedIndexChanged(object sender, EventArgs e)
		{    		if (cbCity.SelectedIndex >= 0)
			{

                // Only the master IP, the SFTP server address and the ping IP are per city. They
                // are read from keys suffixed with the 1-based index, so index 0 reads
                // MasterStationIPAddress_1. Every other value is shared by all cities.
                IniFile ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "QuickUpgradeSet.ini");
                int CityIndex = cbCity.SelectedIndex;
                try
                { 
                  // Channels 1 to 3 select the combo items GPRS\3G, Ethernet and SMS Wakeup. Any
                  // other value, including the default 0, is written into the combo as plain text.
                  int channel  = ini.ReadInteger("DCU_GPRSCommunication", "Channel", 0);
                  switch(channel)
                  {

                    case 1:
                    case 2:
                    case 3:
                        cb_Channel.SelectedIndex = channel-1;
                        break;
                    default:
                        cb_Channel.Text = channel.ToString();
                        break;
                  }
                  
                  this.tb_MasterIPAddress.Text = ini.ReadString("DCU_GPRSCommunication", "MasterStationIPAddress_" + (CityIndex + 1).ToString(), "");
                  this.tb_MasterPort.Text = ini.ReadString("DCU_GPRSCommunication", "MasterStationPort", "");
                  this.tb_HeartBeatTime.Text = ini.ReadString("DCU_GPRSCommunication", "HeartBeatTime", "");     
                  this.txServerAddr.Text = ini.ReadString("DCU_SftpServerSet", "ServerAddress_" + (CityIndex + 1).ToString(), "");
                  this.txServerPort.Text = ini.ReadString("DCU_SftpServerSet", "ServerPort", "");
                  this.txUserName.Text = ini.ReadString("DCU_SftpServerSet", "UserName", "");
                  this.txPassword.Text = ini.ReadString("DCU_SftpServerSet", "Password", "");
                  this.txServerDir.Text = ini.ReadString("DCU_SftpServerSet", "ServerDirectory", "");
                  string spontTime = ini.ReadString("DCU_SftpServerSet", "SpontTime", "");

                  // SpontTime is a semicolon list, and only entries with a colon after the first
                  // character are kept, so "08:30;;12:00;x" yields "08:30" and "12:00". The string
                  // stays in Tag for SetSftpServerParams to split later.
                  string[] spontTimeArray = spontTime.Split(';');
                  lvTime.Items.Clear();

                  foreach (string item in spontTimeArray)
                  {
                      if (!string.IsNullOrEmpty(item) && item.IndexOf(":") > 0)
                      {
                          ListViewItem lvItem = new ListViewItem();

                          lvItem.Tag = item;// 赋上数据，这样可显示
                          lvItem.Text = item;

                          lvTime.Items.Add(lvItem);// 增加了数据
                      }
                  }


                  // Only 1 means permit; a missing key or any other number selects prohibit.
                  if (ini.ReadInteger("DCU_AutoCollect", "auto_read_permit", 0) == 1)
                  {
                      rbauto_read_permit1_permit.Checked = true;
                  }
                  else
                  {
                      rbauto_read_permit0_prohibit.Checked = true;
                  }

                  this.txPingIpAddress.Text = ini.ReadString("DCU_PingIpAddress", "PingIpAddress_" + (CityIndex + 1).ToString(), ""); ;
                  // The ping timeout falls back to "300" when the ini has no value.
                  this.txPingTimeout.Text = ini.ReadString("DCU_PingIpAddress", "PingTimeout", "300");

               
                }
                finally
                {
                    ini = null;
                }


                
			}
		}
        #endregion

        #region 设置-读取参数
		/// <summary>
		/// Runs the reads in a fixed order. GPRS, auto_read_permit and ping failures only set the
		/// status text, but an exception, such as the one ReadSftpServerParams rethrows, skips the
		/// remaining reads. Each step overwrites the status bar, so only the last message stays
		/// visible.
		/// </summary>
		private void btnReadParameters_Click(object sender, EventArgs e)
		{
			Global.Start(sender as Button, this);
			setComponentEnable(false);
			try
			{
                // Calling the firmware handler directly reuses this sender, so Global.Start and
                // Global.End run a second time for the same button inside the outer pair.
                btnReadFirmwareVersion_Click(sender, e);
                ReadGprsCommunicationParameter();
				ReadSftpServerParams();
				Read_RFinfo_auto_read_permit();
				Read_ListenPort_ping_server();
				
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}
			finally
			{
				setComponentEnable(true);
                Global.End(sender as Button, this);
			}
		}
        #region GPRS通讯参数
        private void ReadGprsCommunicationParameter()
        {
            // On failure the library's ErrorMessage is appended to the status text, and the boxes
            // keep their previous ini values.
            if (gPRSCommunicationParameterClass.Read(Dlmsoper))
            {
                ShowGprsCommunicationParameter();
                ShowStatusText(Const.S_Read + gb_GprsCommunicationParameter.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + gb_GprsCommunicationParameter.Text + " " + Const.S_Fail + ":" + Dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void ShowGprsCommunicationParameter()
        {
            Melsazo.DLMS.GprsCommunicationParameter gprsCommunicationParameter = gPRSCommunicationParameterClass.gprsCommunicationParameter;
            // Same channel mapping as the ini loader: 1..3 become combo indexes 0..2, and other
            // values are shown as text.
            switch (gprsCommunicationParameter.Chinnal)
            {
                case 1:
                case 2:
                case 3:
                    cb_Channel.SelectedIndex = gprsCommunicationParameter.Chinnal - 1;
                    break;
                default:
                    cb_Channel.Text = gprsCommunicationParameter.Chinnal.ToString();
                    break;
            }

            this.tb_MasterIPAddress.Text = Global.OctetStringToString(gprsCommunicationParameter.Mast_station_IP_address);
            this.tb_MasterPort.Text = gprsCommunicationParameter.Mast_station_port.ToString();
            this.tb_HeartBeatTime.Text = gprsCommunicationParameter.Heart_beat_time.ToString();
        }
        #endregion


        private void ReadSftpServerParams()
        {
            if (this.Dlmsoper != null)
            {
                try
                {
                    // ClassData is shared with the auto_read_permit and ping calls, so OBIS code
                    // and attribute are set again before each request.
                    Dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.50.142.255");
                    Dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                    if (Dlmsoper.GetClassDLMS._classDLMS.ClassData.GetRequest())
                    {
                        // A reply of any other type counts as a failure and leaves the boxes
                        // unchanged.
                        if (Dlmsoper.GetClassDLMS._classDLMS.ClassData.Value is DcuUploadParams)
                        {
                            DcuUploadParams sftpServer = (DcuUploadParams)Dlmsoper.GetClassDLMS._classDLMS.ClassData.Value;

                            txServerAddr.Text = Global.OctetStringToString(sftpServer.ServerAddress);
                            txServerPort.Text = sftpServer.ServerPort.ToString();
                            txUserName.Text = Global.OctetStringToString(sftpServer.UserName);
                            txPassword.Text = Global.OctetStringToString(sftpServer.Password);
                            txServerDir.Text = Global.OctetStringToString(sftpServer.ServerDir);

                            lvTime.Items.Clear();

                            // Device times are kept as CustomTime in Tag, unlike the strings from
                            // the ini file. FillListItem renders their text, and
                            // SetSftpServerParams accepts both kinds of tag.
                            foreach (CustomTime st in sftpServer.SpontTime)
                            {
                                ListViewItem item = new ListViewItem();
                                item.Tag = st;
                                lvTime.Items.Add(item);

                                FillListItem(item);
                            }

                            ShowStatusText("Read Sftp Server OK", en_state.en_normal);
                        }
                        else
                        {
                            ShowStatusText("Read Sftp Server Failed", en_state.en_error);
                        }

                    }
                    else
                    {
                        ShowStatusText("Read Sftp Server Failed", en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    // Adds a prefix and rethrows, so btnReadParameters_Click stops before the
                    // auto_read_permit and ping reads.
                    throw new Exception("Read Sftp Server Error:" + ex.Message);
                }


            }
            else
            {
                ShowStatusText("dlmsOper is null", en_state.en_error);
            }
        }


        private void Read_ListenPort_ping_server()
        {
            if (this.Dlmsoper != null)
            {
                Dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                Dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;

                string data = "";
                // The key "ping_server" selects the value inside the shared object at attribute 1.
                // The reply is XML that ServerCycle.LoadFromXml turns into an address and a
                // timeout.
                if (Dlmsoper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("ping_server", ref data))
                {
                    ServerCycle serverCycle = ServerCycle.LoadFromXml(data);
                    txPingIpAddress.Text = Global.OctetStringToString(serverCycle.ServerAddress);
                    txPingTimeout.Text = serverCycle.TimeOut.ToString();
                    ShowStatusText("Read Ping IP Address and Ping Timeout OK", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read Ping IP Address and Ping Timeout Failed", en_state.en_error);
                }

            }
            else
            {
                ShowStatusText("dlmsOper is null", en_state.en_error);
            }
        }
        
		private bool Set_ListenPort_ping_server()
		{
			bool isSucc = true;
			if (this.Dlmsoper != null)
			{
				Dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
				Dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;

                ServerCycle serverCycle = new ServerCycle();
                serverCycle.ServerAddress = Global.StringToOctetString(txPingIpAddress.Text.ToString());
				// The timeout must parse as a non-negative whole number. Text such as "" or "-1"
				// throws, and the exception goes up to btnSetParameters_Click.
				serverCycle.TimeOut = Convert.ToUInt32(txPingTimeout.Text);

				// The cycle is sent as XML, the same form Read_ListenPort_ping_server parses back.
				if (Dlmsoper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("ping_server", Melsazo.DLMS.RegisterType.Complex, ServerCycle.ToXmlString(serverCycle)) == false)
				{
					isSucc = false;
				}

				if (isSucc)
				{
					ShowStatusText("Set Ping IP Address and Ping Timeout " + Const.S_Succ);
				}
				else
				{
					ShowStatusText("Set Ping IP Address and Ping Timeout " + Const.S_Fail, en_state.en_error);
				}
			}
			else
			{
				ShowStatusText("dlmsOper is null", en_state.en_error);
			}

			return isSucc;
		}

		private void FillListItem(ListViewItem item)
		{
			// Only ever called here with CustomTime tags, which the cast below requires.
			if ((item != null) && (item.Tag != null))
			{
				CustomTime time = (CustomTime)item.Tag;

				item.SubItems.Clear();
				// The text is hour and minute as stored, e.g. Hour "08" and Minute "30" give
				// "08:30"; seconds are not shown.
				item.Text = string.Format("{0}:{1}", time.Hour, time.Minute);
			}
		}

		private void Read_RFinfo_auto_read_permit()
		{
			if (this.Dlmsoper != null)
			{
				Dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
				Dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;

				string data = "";
				// The call's return value is not used; success is judged by whether any data came
				// back.
				Dlmsoper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("auto_read_permit", ref data);
				if (!string.IsNullOrEmpty(data))
				{
					// data must be numeric. 1 selects permit, every other number selects prohibit,
					// and non-numeric text throws to the caller.
					if (Convert.ToUInt32(data) == 1)
					{
						rbauto_read_permit1_permit.Checked = true;
					}
					else
					{
						rbauto_read_permit0_prohibit.Checked = true;
					}


					ShowStatusText("Read auto_read_permit OK", en_state.en_normal);
				}
				else
				{
					ShowStatusText("Read auto_read_permit Failed", en_state.en_error);
				}
			}
			else
			{
				ShowStatusText("dlmsOper is null", en_state.en_error);
			}
		}
        #endregion

        #region 设置-设置参数
		/// <summary>
		/// Writes GPRS, SFTP, auto_read_permit and ping in that order. An exception in one step,
		/// such as a bad number in a text box, skips the rest.
		/// </summary>
		private void btnSetParameters_Click(object sender, EventArgs e)
		{
			Global.Start(sender as Button, this);
			setComponentEnable(false);
			try
			{
                SetGprsCommunicationParameter();
                SetSftpServerParams();

				if (Set_RFinfo_auto_read_permit())
				{
					ShowStatusText("Set auto_read_permit " + Const.S_Succ);
				}
				else
				{
					ShowStatusText("Set auto_read_permit " + Const.S_Fail, en_state.en_error);
				}

                Set_ListenPort_ping_server();
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, en_state.en_error);
			}

			finally
			{
				setComponentEnable(true);
                Global.End(sender as Button, this);
			}
		}

        #region GPRS通讯参数
        private void SetGprsCommunicationParameter()
        {
            // The block is built from the controls first, so a conversion error throws before
            // anything is sent.
            FillGprsCommunicationParameter();

            if (gPRSCommunicationParameterClass.Set(Dlmsoper))
            {
                ShowStatusText(Const.S_Set + gb_GprsCommunicationParameter.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Set + gb_GprsCommunicationParameter.Text + " " + Const.S_Fail + ":" + Dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void FillGprsCommunicationParameter()
        {

            Melsazo.DLMS.GprsCommunicationParameter gprsCommunicationParameter;
            // Combo index 0..2 becomes channel 1..3; with nothing selected the index is -1, which
            // gives 0.
            gprsCommunicationParameter.Chinnal = Convert.ToByte(cb_Channel.SelectedIndex + 1);
            gprsCommunicationParameter.Mast_station_IP_address = Global.StringToOctetString(tb_MasterIPAddress.Text);
            // Port and heartbeat must fit in 0..65535. "70000" throws OverflowException and empty
            // text throws FormatException.
            gprsCommunicationParameter.Mast_station_port = Convert.ToUInt16(tb_MasterPort.Text);
            gprsCommunicationParameter.Heart_beat_time = Convert.ToUInt16(tb_HeartBeatTime.Text);

            gPRSCommunicationParameterClass.gprsCommunicationParameter = gprsCommunicationParameter;
        }
        #endregion

        private bool SetSftpServerParams()
        {
            bool isSucc = false;
            if (this.Dlmsoper != null)
            {
                Dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.50.142.255");
                Dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                // Unlike the read, the write names the value type DcuUploadParams before
                // SetRequest.
                Dlmsoper.GetClassDLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.DcuUploadParams;

                DcuUploadParams sftpServer = new DcuUploadParams();
                sftpServer.ServerAddress = Global.StringToOctetString(txServerAddr.Text);
                sftpServer.ServerPort = Convert.ToUInt16(txServerPort.Text);

                sftpServer.UserName = Global.StringToOctetString(txUserName.Text);
                sftpServer.Password = Global.StringToOctetString(txPassword.Text);

                sftpServer.ServerDir = Global.StringToOctetString(txServerDir.Text);

                sftpServer.SpontTime = new List<CustomTime>();

                // Tags are strings for times loaded from the ini and CustomTime for times read
                // from the device. Strings are split on the colon, so "08:30" becomes hour "08"
                // and minute "30", with seconds and hundredths "00".
                foreach (ListViewItem item in lvTime.Items)
                {
                    if (item.Tag is string)
                    {
                        string text = item.Tag.ToString();

                        CustomTime time;
                        time.Hour = text.Split(new char[] { ':' })[0];
                        time.Minute = text.Split(new char[] { ':' })[1];
                        time.Second = "00";
                        time.Hundredths = "00";

                        sftpServer.SpontTime.Add(time);
                    }
                    else
                    {
                        sftpServer.SpontTime.Add((CustomTime)item.Tag);
                    }
                }

                Dlmsoper.GetClassDLMS._classDLMS.ClassData.Value = sftpServer;

                if (Dlmsoper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    isSucc = true;
                }
            }

            // False when the connection is missing or SetRequest fails.
            return isSucc;
        }

		private bool Set_RFinfo_auto_read_permit()
		{
			bool isSucc = true;
			if (this.Dlmsoper != null)
			{
				Dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
				Dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;

				// The flag is sent as an eight-digit decimal string: prohibit gives "00000000" and
				// permit "00000001".
				string data = (rbauto_read_permit0_prohibit.Checked ? 0 : 1).ToString("D8");

				if (Dlmsoper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("auto_read_permit", Melsazo.DLMS.RegisterType.LongUnsigned, data) == false)
				{
					isSucc = false;
				}
			}

			return isSucc;
		}

		#endregion
        #region FTP config
        private void btnFtpConfig_Click(object sender, EventArgs e)
        {
            // Disabled while the confirmation is open so the click cannot repeat. Any exception is
            // swallowed, and the button is always re-enabled.
            btnFtpConfig.Enabled = false;

            try
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure to do FTP Config?",
                    "SmartSet Information", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.OpenFTP();
                }
            }
            catch 
            {
            }
            finally
            {
                btnFtpConfig.Enabled = true;
            }
        }

        public void OpenFTP()
        {
            // QuickFTP.exe is looked for beside the application. It is started from a new thread
            // so that waiting for it does not block the form.
            string FilePath = AppDomain.CurrentDomain.BaseDirectory + "QuickFTP.exe";
            // The new thread is a foreground thread, so it keeps the application process running
            // until QuickFTP exits, even after the form closes.
            Thread Th = new Thread(() => {
                Execute(FilePath);
            });
            Th.Start();
        }

        /// <summary>
        /// Starts the program and blocks the calling thread until it exits. If Start throws, the
        /// error is shown in a message box from that thread and the unstarted Process object is
        /// returned.
        /// </summary>
        public Process Execute(string fileName)
        {
            Process process = null;
            try
            {
                process = new Process();
                process.StartInfo.FileName = fileName;
                process.StartInfo.CreateNoWindow = false;
                process.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return process;
            }
            process.WaitForExit();
            return process;
        }
        #endregion
    }
}

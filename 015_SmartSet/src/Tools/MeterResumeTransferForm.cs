/*
 * Sends a firmware image file to a meter over DLMS and, when a transfer fails, reconnects and
 * resumes it up to a user-set number of times. The button handlers check the input, copy the
 * control values into fields on the UI thread and start one background worker, which runs
 * AutoConnectAndResumeTransfer. That method connects through the owning main form, then calls
 * Transfer or ResumeTransfer, and both of those call back into it after a failure, so retries
 * chain as nested calls. ResumeCount is the shared state: it picks the first step (a full transfer
 * from -1, a resume from 0), counts retries against ResumeMaxCount, and is pushed past the limit
 * on closing to stop the worker. The worker reports through the memo, status label and progress
 * bar, and each of these methods marshals onto the UI thread before touching controls; send and
 * receive traffic goes to a separate log pane that the status-bar menu can clear, hide or mute.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using System.Threading;
using Utils;
using Melsazo.DLMS;
using System.Drawing;
using System.ComponentModel;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Tools
{
    /// <summary>
    /// Meter Resume Transfer Form
    /// </summary>
    public class MeterResumeTransferForm : BasicForm
    {
		/// <summary>
		/// Protocol operator passed to every disconnect, probe read and image-transfer call;
		/// CheckConnectedbyReadMeterNo treats null as not connected.
		/// </summary>
		private DLMSOperator dlmsOper;
		/// <summary>
		/// Meter being upgraded; its connected state decides whether AutoConnectAndResumeTransfer
		/// connects anew or first probes the existing link.
		/// </summary>
		private DeviceClass device;
		private string[] arrCityInfo;
		/// <summary>
		/// Owning main form whose Connect method ConnectMeter calls; it is set only by the
		/// three-argument constructor.
		/// </summary>
		private MainFormGPRS form = null;
		private System.Windows.Forms.ToolStripDropDownButton sbtn_Log;
		private System.Windows.Forms.ToolStripMenuItem showLogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem monitorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
		/// <summary>
		/// bMonitor gates writing send/receive traffic to rtb_Log, and bShowLog drives pnl_Log
		/// visibility; both start true to match the checked menu items.
		/// </summary>
		private bool bMonitor = true;
		private bool bShowLog = true;
		/// <summary>
		/// Calls counted by RecvShowPrgress between progress steps.
		/// </summary>
		public int RecvCount;
		/// <summary>
		/// Copied from its checkbox by GetParameters; when set, GetImageIdetifier converts the
		/// middle part of the identifier.
		/// </summary>
		protected bool bOctet = false;
		/// <summary>
		/// Background worker started by StartTransfer, kept so a later start can see whether it is
		/// still alive.
		/// </summary>
		private System.Threading.Thread thread = null;
		protected ImageTransferClass imageTransferClass = null;

		/// <summary>
		/// Builds only the controls: no callbacks, log menu, device or transfer object are set up.
		/// </summary>
		public MeterResumeTransferForm()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Registers the status, progress and update callbacks with the base form and adds the log
		/// menu, but leaves form and imageTransferClass unset; only the three-argument constructor
		/// creates them.
		/// </summary>
		public MeterResumeTransferForm(DLMSOperator _dlmsOper,DeviceClass _device)
		{
			InitializeComponent();
			this.dlmsOper = _dlmsOper;
			this.device = _device;
			SetDelegateRecState(new DelegateRecvState(this.RecvSubFormMessageState));
			SetDelegateProgress(new DelegateProgress(this.RecvSubFormProgress));
			SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));
			AddLogStatusButton();
		}

		public MeterResumeTransferForm(DLMSOperator _dlmsOper, MainFormGPRS _form, DeviceClass _device)
		{
			InitializeComponent();
			this.dlmsOper = _dlmsOper;
			this.device = _device;
			form = _form;
			SetDelegateRecState(new DelegateRecvState(this.RecvSubFormMessageState));
			SetDelegateProgress(new DelegateProgress(this.RecvSubFormProgress));
			SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));
			AddLogStatusButton();
			// The transfer object is bound to this device and to the OBIS code converted by
			// OBISCode2Hex; Transfer, ResumeTransfer and both Later variants go through it.
			imageTransferClass = new ImageTransferClass(device, Common.Common.OBISCode2Hex("0.0.44.0.0.255"));
		}

		/// <summary>
		/// Builds a meter record with fixed placeholder values, sap 1, lower address "16" and a
		/// ConnectFailed state.
		/// </summary>
		private DeviceClass CreateDeviceClass()
		{
			ListViewItem item = new ListViewItem();
			DeviceClass device = new DeviceClass("", "", "", "New meter", 0, 0, EN_DeviceType.dt_Meter, 1, null);
			device.Name = "New Meter";
			device.DeviceNo = "0000000000";
			device.AccountNo = "";
			device.Address = "";
			device.areaID =0;
			device.concentratorID = 0;
			device.Parent = null;
			device.SapId = 1;
			device.LowerAddr = "16";
			device.ipAddr = "";
			device.port = "";
			device.remoteConnType = 7;
			device.connected = ConnectResult.ConnectFailed;
			return device;
		}

		/// <summary>
		/// Adds a status-bar drop-down with Clear, Show log and Monitor items; the two check items
		/// start checked to match bShowLog and bMonitor.
		/// </summary>
		private void AddLogStatusButton()
		{
			this.sbtn_Log = new System.Windows.Forms.ToolStripDropDownButton();
			this.showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

			this.statusbar.Items.Add(this.sbtn_Log);

			// 
			// sbtn_Log
			// 
			this.sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
																				 this.clearToolStripMenuItem,
																				 this.showLogToolStripMenuItem,
																				 this.monitorToolStripMenuItem
																				 });
			// The icon is read from DcuUpgradeAndSetForm's resources, not this form's, using the
			// entry named sbtn_Log.Image there.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartSet.Tools.DcuUpgradeAndSetForm));
			this.sbtn_Log.Image = ((System.Drawing.Image)(resources.GetObject("sbtn_Log.Image")));
			this.sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sbtn_Log.Name = "sbtn_Log";
			this.sbtn_Log.Size = new System.Drawing.Size(29, 20);
			this.sbtn_Log.Text = "Log";
			// 
			// showLogToolStripMenuItem
			// 
			this.showLogToolStripMenuItem.Checked = true;
			this.showLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
			this.showLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.showLogToolStripMenuItem.Text = "Show log";
			this.showLogToolStripMenuItem.Click += new System.EventHandler(this.showLogToolStripMenuItem_Click);
			// 
			// monitorToolStripMenuItem
			// 
			this.monitorToolStripMenuItem.Checked = true;
			this.monitorToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
			this.monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.monitorToolStripMenuItem.Text = "Monitor";
			this.monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);
			// 
			// clearToolStripMenuItem
			// 
			this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
			this.clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.clearToolStripMenuItem.Text = "Clear";
			this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
		}

		private void clearToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.rtb_Log.Clear();
		}

		private void monitorToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Flips the check mark and copies it to bMonitor; SendDataLog and ReceiveDataLog write
			// nothing while it is false.
			this.monitorToolStripMenuItem.Checked = !this.monitorToolStripMenuItem.Checked;
			bMonitor = this.monitorToolStripMenuItem.Checked;
		}

		private void showLogToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Flips the check mark, stores it in bShowLog and applies it to the log pane at once.
			this.showLogToolStripMenuItem.Checked = !this.showLogToolStripMenuItem.Checked;
			this.bShowLog = this.showLogToolStripMenuItem.Checked;
			this.ShowLog();
		}
		private void ShowLog()
		{
			pnl_Log.Visible = bShowLog;
		}
		/// <summary>
		/// Write-only; sets bShowLog, which is applied when Load runs or ShowLog is next called.
		/// </summary>
		public bool MonitorLog
		{
			set
			{
				bShowLog = value;
			}
		}

		/// <summary>
		/// Only while Global.IsReadProfile is set, every 41st call advances the bar by 5: RecvCount
		/// climbs 1..41, and on passing 40 one step is shown and the count resets to 0.
		/// </summary>
		public void RecvShowPrgress()
		{
			if (Global.IsReadProfile)
			{
				RecvCount++;
				if (RecvCount >40)
				{
					RecvSubFormProgress(5);
					RecvCount = 0;
				}
			}
		}

		#region functions
		/// <summary>
		/// From a worker thread it blocks on Invoke until the label is updated; on the UI thread it
		/// updates directly and then pumps pending messages so the text repaints during long
		/// UI-thread work.
		/// </summary>
		public void RecvSubFormMessageState(string message, en_state state)
		{
			if(this.statusbar.InvokeRequired)
			{
				
				this.statusbar.Invoke(new MethodInvoker(delegate
				{
					ShowStatusMessage(message,state);
				}));
				return;
			}
			ShowStatusMessage(message,state);
			Application.DoEvents();
		}

		/// <summary>
		/// Errors show in bold red Arial 10 and warnings in bold blue; every other state resets to
		/// regular black Arial 9, so a normal message clears any earlier highlight.
		/// </summary>
		public void ShowStatusMessage(string message, en_state state)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate
				{
					ShowStatusMessage(message, state);
				}));
				return;
			}
			switch (state)
			{
				case en_state.en_error:
					this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10f, System.Drawing.FontStyle.Bold);
					this.sl_text.ForeColor = Color.Red;
					break;
				case en_state.en_warning:
					this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10f, System.Drawing.FontStyle.Bold);
					this.sl_text.ForeColor = Color.Blue;
					break;
				default:
					this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9f);
					this.sl_text.ForeColor = Color.Black;
					break;
			}
			this.sl_text.Text = message;
		}

		/// <summary>
		/// Marshals to the status bar's thread and hands the step to ProgressPos.
		/// </summary>
		public void RecvSubFormProgress(int val)
		{
			if(this.statusbar.InvokeRequired)
			{
				this.statusbar.Invoke(new MethodInvoker(delegate
				{
					ProgressPos(val);
				}));
				return;
			}
			ProgressPos(val);
		}

		public void ProgressPos(int val)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate
				{
					ProgressPos(val);
				}));
				return;
			}
			if(sb_rgbar != null)
			{
				// Zero ends a run: the bar is hidden and parked at Maximum, so the next nonzero
				// step restarts it from Minimum.
				if (val == 0)
				{
					sb_rgbar.Visible = false;
					sb_rgbar.Value = sb_rgbar.Maximum;
				}
				else
				{
					sb_rgbar.Visible = true;
					// Wrap-around example: with the default 0–100 range, a full bar and val 5
					// restart at 0 and then show 5; Increment stops at Maximum rather than going
					// past it.
					if (sb_rgbar.Value == sb_rgbar.Maximum)
					{
						sb_rgbar.Value = sb_rgbar.Minimum;
					}
					sb_rgbar.Increment(val);
				}
				Application.DoEvents();
			}
		}

		/// <summary>
		/// val is a percentage written straight into Value, so it must lie within the bar's range
		/// (0–100 by default) or the assignment throws; the bar hides once 100 is reached and the
		/// figure is echoed as "n%" in the status label.
		/// </summary>
		public void RecvUpdateProcess(int val)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate
				{
					RecvUpdateProcess(val);
				}));
				return;
			}
			sb_rgbar.Visible = val < 100;
			sb_rgbar.Value = val;
			RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
			Application.DoEvents();
		}

		/// <summary>
		/// Outgoing frames are logged in red, always on the UI thread.
		/// </summary>
		public void OnSendData(string cmd)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate
				{
					SendDataLog(cmd);
				}));
				return;
			}
			SendDataLog(cmd);
		}

		/// <summary>
		/// Incoming frames are logged in green; after the form-level Invoke the rtb_Log check
		/// normally finds no switch needed.
		/// </summary>
		public void OnReceiveData(string cmd)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate
				{
					OnReceiveData(cmd);
				}));
				return;
			}
			if(this.rtb_Log.InvokeRequired)
			{
				this.rtb_Log.Invoke(new MethodInvoker(delegate
				{
					ReceiveDataLog(cmd);
				}));
				return;
			}
			ReceiveDataLog(cmd);
		}

		private void ReceiveDataLog(string cmd)
		{
			// Nothing is written while the form is hidden or monitoring is off; write errors are
			// logged instead of being thrown back into the communication code.
			if (this.Visible && bMonitor)
			{
				try
				{
					Global.WriteLog(rtb_Log, cmd, Color.Green);
				}
				catch (Exception exp)
				{
					Utils.LoggingService.Error(exp.Message);
				}
			}
		}

		private void SendDataLog(string cmd)
		{
			if (this.Visible && bMonitor)
			{
				try
				{
					Global.WriteLog(rtb_Log, cmd, Color.Red);
				}
				catch (Exception exp)
				{
					Utils.LoggingService.Error(exp.Message);
				}
			}
		}
		private void btn_Exit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Locks the parameter groups and both start buttons while a worker runs; each final
		/// outcome of a run (success, or retries used up) calls it again with true.
		/// </summary>
		private void setComponentEnable(bool isEnable)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate
				{
					setComponentEnable(isEnable);
				}));
				return;
			}
			gbImageTransferParameters.Enabled = isEnable;
			gbResumeParameters.Enabled = isEnable;
			btn_Transfer.Enabled = isEnable;
			btn_ResumeTransfer.Enabled = isEnable;
		}

		private void showInformation(string msg, en_state status = en_state.en_normal, int iType=2)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate
				{
					showInformation(msg, status, iType);
				}));
				return;
			}

			int iCompareLines = 10000;//比较行数,如果大于这个数，则开始截取，如果小于这个数则不截取
			int iCutLines = 100; //截取的行数

			// Once the memo passes 10000 lines the oldest 100 are dropped, so 10001 lines become
			// 9901 and trimming happens in small steps rather than on every append.
			if (txtMemo.Lines.Length > iCompareLines)
			{
				string[] sNew = new string[this.txtMemo.Lines.Length - iCutLines];
				Array.Copy(this.txtMemo.Lines, iCutLines, sNew, 0, sNew.Length);
				this.txtMemo.Lines = sNew;
			}

			// Text colour: green for en_normal, dark orange for en_warning, otherwise dark red
			// when the state's numeric value is 0 and black for anything else. Background by
			// iType: 0 light yellow (the failure messages here), 1 azure (successes), anything
			// else light gray.
			this.txtMemo.SelectionColor = status == en_state.en_normal ? System.Drawing.Color.Green : (status == en_state.en_warning ? System.Drawing.Color.DarkOrange : (status == 0 ? System.Drawing.Color.DarkRed : System.Drawing.Color.Black));
			this.txtMemo.SelectionBackColor = iType == 0 ? System.Drawing.Color.LightYellow : (iType == 1 ? System.Drawing.Color.Azure : System.Drawing.Color.LightGray);
			this.txtMemo.AppendText(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + msg);
			this.txtMemo.AppendText("\r\n"); //回车换行
			this.txtMemo.ScrollToCaret(); //把滚动条也滚动到最新的地方
			// The same message is also mirrored into the status area.
			ShowStatusText(msg, status);
		}

		/// <summary>
		/// Callback handed to imageTransferClass; turns each firmware update state into text
		/// through Global and shows it in the status area.
		/// </summary>
		private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
		{
			string info = Global.GetActivateStatusDescription(state);
			ShowStatusText(info);
		}

		#endregion

		#region Button_Click
		/// <summary>
		/// Does nothing for a null or not-connected meter. A successful disconnect clears the
		/// global connection flag, a false return is silent, and exceptions are only shown in the
		/// memo, never rethrown.
		/// </summary>
		protected void Disonnectmeter(DeviceClass meter)
		{
			if (meter == null)
			{
				return;
			}
			if (meter.connected == ConnectResult.ConnectOk)
			{
				showInformation("Disconnecting...");
				try
				{
					if (meter.DisConnect(dlmsOper))
					{
						showInformation("Disconnect OK", en_state.en_normal, 1);
						Global._connected = ConnectResult.ConnectFailed;
					}
				}
				catch (Exception exp)
				{
					showInformation(exp.Message, en_state.en_error,0);
				}
			}
		}

		/// <summary>
		/// ResumeCount -1 makes the worker's first increment land on 0, which selects a full
		/// Transfer rather than a resume; parsing errors from GetParameters reach the catch, which
		/// re-enables the controls.
		/// </summary>
		private void btn_Transfer_Click(object sender, EventArgs e)
		{
			setComponentEnable(false);
			try
			{
				if (CheckValid())
				{
					txtMemo.Clear();
					GetParameters();
					ResumeCount = -1;
					StartTransfer();
				}
				else
				{
					setComponentEnable(true);
				}
			}
			catch (Exception exp)
			{
				ShowStatusText(exp.Message, en_state.en_error);
				setComponentEnable(true);
			}
		}
		/// <summary>
		/// Copies every control value into fields on the UI thread so the worker never reads
		/// controls; Convert.ToInt32 throws on non-numeric or oversized counts, and the button
		/// handlers catch that.
		/// </summary>
		private void GetParameters()
		{
			bImageActivate = ck_ActivateImage.Checked;
			bOctet = ckb_ImageIdOctectString.Checked;
			Identifier = tb_ImageIdentifier.Text;
			filepath = tb_path.Text;
			ResumeMaxCount = Convert.ToInt32(txResumeCount.Text);
			ResumeWaitTime = Convert.ToInt32(txResumeWaitTime.Text);
		}

		/// <summary>
		/// Snapshots of the identifier and firmware path taken by GetParameters.
		/// </summary>
		protected string Identifier = string.Empty;
		protected string filepath = string.Empty;

		/// <summary>
		/// ResumeCount 0 becomes 1 on the worker's first pass, so the run starts with
		/// ResumeTransfer; with ResumeMaxCount 3 that allows resumes 1, 2 and 3.
		/// </summary>
		private void btn_ResumeTransfer_Click(object sender, EventArgs e)
		{
			setComponentEnable(false);
			try
			{
				if (CheckValid())
				{
					txtMemo.Clear();
					GetParameters();
					ResumeCount = 0;
					StartTransfer();
				}
				else
				{
					setComponentEnable(true);
				}
			}
			catch (Exception exp)
			{
				ShowStatusText(exp.Message, en_state.en_error);
				setComponentEnable(true);
			}
		}
		/// <summary>
		/// The worker is a background thread, so it does not keep the process alive after the UI
		/// exits; Global.RunWhileOpen receives this form along with the entry point.
		/// </summary>
		public void StartTransfer()
		{
			try
			{
				// Only one worker may run. A second click while a worker is alive does nothing.
				if (thread == null || !thread.IsAlive)
				{
					thread = new Thread(() => Global.RunWhileOpen(this, AutoConnectAndResumeTransfer));
					thread.IsBackground = true;
					thread.Start();
				}
			}
			catch (Exception exp)
			{
				this.showInformation("Error." + exp.Message.ToString(), en_state.en_error,0);
			}
		}
		/// <summary>
		/// ResumeCount is -1 before a fresh run and then the number of the current attempt, pushed
		/// above ResumeMaxCount on closing. ResumeMaxCount, ResumeWaitTime (seconds) and
		/// bImageActivate are overwritten from the controls by GetParameters.
		/// </summary>
		protected int ResumeCount = -1;
		protected int ResumeMaxCount = 3;
		protected int ResumeWaitTime = 30;
		protected bool bImageActivate = true;

		/// <summary>
		/// Up to three connect attempts, each preceded by a countdown except the very first attempt
		/// of a fresh transfer (ResumeCount 0, i 0). Returns the last result, which is
		/// ConnectFailed if every attempt fails or the form is closing; with ResumeWaitTime 30 on a
		/// resume, each attempt waits about 30 seconds first.
		/// </summary>
		private ConnectResult ConnectMeter()
		{
			ConnectResult bRes = ConnectResult.ConnectFailed;
			for (int i = 0; i < 3; i++)
			{
				// Closing the form pushes ResumeCount past the limit, which ends the attempts
				// here.
				if (ResumeCount > ResumeMaxCount)
				{
					break;
				}
				try
				{
					//如果是自动连续
					if (!(ResumeCount == 0 && i == 0))
					{
						WaitAutoConnect(i, ResumeWaitTime);
					}

					//如果设备已经连接，则先关闭
					if (device.connected == ConnectResult.ConnectOk)
					{
						Disonnectmeter(device);
					}
					showInformation("Connect......", en_state.en_normal);  //显示连接信息
					// form.Connect runs on the UI thread; from the worker the call is marshalled
					// with Invoke and blocks until bRes is set.
					if (this.form.InvokeRequired)
					{
						this.Invoke(new MethodInvoker(delegate
						{
							bRes = form.Connect(device);
						}));
					}
					else
					{
						bRes = form.Connect(device);
					}
					if (bRes == ConnectResult.ConnectOk)
					{
						showInformation("Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
						break;
					}
					else
					{
						showInformation("Connect to Meter " + Const.S_Fail, en_state.en_error,0);
					}
				}
				catch (System.Exception exp)
				{
					showInformation("Error:" + exp.Message, en_state.en_error,0);
				}
			}
			return bRes;
		}
		/// <summary>
		/// Counts down once per second, printing a line each time: for time 3 it prints 3, 2, 1, 0
		/// and sleeps three times. Zero returns at once, and a closing form ends the wait within a
		/// second.
		/// </summary>
		protected virtual void WaitAutoConnect(int icount, int time)
		{
			int iTime = time;
			if (time == 0)
			{
				return;
			}
			for (; ; )
			{
				if (ResumeCount > ResumeMaxCount)
				{
					break;
				}
				showInformation("Resume transfer(" + ResumeCount.ToString() + ")."+"Device is disconnect.Waiting for auto connect( "+iTime.ToString()+" seconds)");
				iTime--;
				if (iTime < 0)
				{
					break;
				}
				Thread.Sleep(1000);
			}
		}
		/// <summary>
		/// Each pass uses up one count: it increments ResumeCount, then connects if the device is
		/// marked disconnected, or if it is marked connected but the probe read fails. It runs
		/// Transfer when ResumeCount is 0 and ResumeTransfer otherwise. Failed connects and failed
		/// transfers call back here, so retries nest. With ResumeMaxCount 3 from the Transfer
		/// button, the run is -1→0 (Transfer), then resumes 1, 2 and 3.
		/// </summary>
		public void AutoConnectAndResumeTransfer()
		{
			if (ResumeCount < ResumeMaxCount)
			{
				ResumeCount++;
				ConnectResult connectRes = ConnectResult.ConnectFailed;
				if (device.connected != ConnectResult.ConnectOk)
				{
					connectRes = ConnectMeter();
				}
				else
				{
					if (!CheckConnectedbyReadMeterNo())
					{
						connectRes = ConnectMeter();
					}
					else
					{
						connectRes = ConnectResult.ConnectOk;
					}
				}
				if (connectRes == ConnectResult.ConnectOk)
				{
					if (ResumeCount == 0)
					{
						this.showInformation("Start image transfer...");
						Transfer();
					}
					else
					{
						this.showInformation("Resume transfer(" + ResumeCount.ToString() + ")...");
						ResumeTransfer();
					}
				}
				else
				{
					AutoConnectAndResumeTransfer();
				}
			}
			else
			{
				this.showInformation("Image transfer failed", en_state.en_error, 0);
				setComponentEnable(true);
			}
		}

		/// <summary>
		/// Probes the live link with one register read; the link counts as up only when a reply
		/// with a non-null Result comes back, and a null operator or null reply gives false.
		/// Exceptions from Read are not caught here.
		/// </summary>
		private bool CheckConnectedbyReadMeterNo()
		{
			if (this.dlmsOper != null)
			{
				SingleRegisterData res = this.dlmsOper.GetDLMSService.Read(Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", (byte)2);
				if (res != null)
				{
					if (res.Result != null)
						return true;
					else
						return false;
				}
				else
					return false ;
			}
			return false;
		}

		//檢查有效性
		protected bool CheckValid()
		{
			//image transfer parameters
			if (string.IsNullOrEmpty(tb_ImageIdentifier.Text.Trim()))
			{
				// A blank identifier or path (after trimming) shows that field's label text as the
				// message, moves focus there and stops the run; the two numeric fields are only
				// checked when GetParameters parses them.
				DialogForm.Msg(lab_ImageIdentifier.Text);
				tb_ImageIdentifier.Focus();
				return false;
			}
			if (string.IsNullOrEmpty(tb_path.Text.Trim()))
			{
				DialogForm.Msg(lab_Path.Text);
				tb_path.Focus();
				return false;
			}

			return true;
		}
		/// <summary>
		/// Only when bOctet is set and the identifier splits on '_' into exactly three parts is the
		/// middle part passed through Global.OctetStringToString: "A_B_C" becomes "A_" + converted
		/// B + "_C". Any other shape, or bOctet false, returns the text unchanged.
		/// </summary>
		protected string GetImageIdetifier(string imagId)
		{
			if (bOctet)
			{
				string[] ss = imagId.Split('_');
				if (ss.Length == 3)
				{
					StringBuilder sb = new StringBuilder();
					sb.Append(ss[0]);
					sb.Append("_");
					sb.Append(Global.OctetStringToString(ss[1]));
					sb.Append("_");
					sb.Append(ss[2]);
					return sb.ToString();
				}
			}
			return imagId;
		}
		/// <summary>
		/// Transfers without immediate activation by passing CustomDateTime.Zero as the activation
		/// time; -2 marks a missing transfer object, the same code Transfer starts from.
		/// </summary>
		protected virtual int UpdateImageLater()
		{
			if (imageTransferClass != null)
			{
				string identifier = GetImageIdetifier(Identifier);
				return imageTransferClass.UpdateImage(filepath, identifier, CustomDateTime.Zero, dlmsOper,true,true);
			}
			else
			{
				return -2;
			}
		}
		/// <summary>
		/// Hooks the state and progress callbacks, then sends the whole image, activating at once
		/// when bImageActivate is set. 0 ends the run as success. Any other code is turned into
		/// text by Global.GetUpdateErrInfo and, while ResumeCount is below ResumeMaxCount, hands
		/// over to AutoConnectAndResumeTransfer, which continues with a resume.
		/// </summary>
		protected virtual void Transfer()
		{
			if (imageTransferClass != null)
			{
				imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
				imageTransferClass.onUpdateProcess = OnUpdateProcess;
				string identifier = GetImageIdetifier(Identifier);
				int transferRet = -2;
				if (bImageActivate)
					transferRet = imageTransferClass.UpdateImage(filepath, identifier, dlmsOper,true,true);
				else
					transferRet = UpdateImageLater();
				string activeDateTimeInfo;
				if (transferRet == 0)
				{
					activeDateTimeInfo = "Image transfer OK";
					if (bImageActivate)
						activeDateTimeInfo +=", meter will disconnect for upgrading.";
					showInformation(activeDateTimeInfo, en_state.en_normal,1);
					setComponentEnable(true);
				}
				else
				{
					string errInfo = Global.GetUpdateErrInfo(transferRet);
					showInformation("Image transfer" + Const.S_Fail + ":" + errInfo, en_state.en_error,0);
					if (ResumeCount < ResumeMaxCount)
					{
						AutoConnectAndResumeTransfer();
					}
					else
					{
						setComponentEnable(true);
					}
				}
			}
		}
		/// <summary>
		/// Same outcome handling as Transfer but through ResumeUpdateImage; the callbacks are
		/// assigned here too because a run started by the Resume button never passes through
		/// Transfer.
		/// </summary>
		protected virtual void ResumeTransfer()
		{
			if (imageTransferClass != null)
			{
				imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
				imageTransferClass.onUpdateProcess = OnUpdateProcess;

				string identifier = GetImageIdetifier(Identifier);
				int activeDateTimeBool = -2;
				if (bImageActivate)
					activeDateTimeBool = imageTransferClass.ResumeUpdateImage(filepath, identifier, dlmsOper, true);
				else
					activeDateTimeBool = ResumeUpdateImageLater();
				string activeDateTimeInfo;
				if (activeDateTimeBool == 0)
				{
					activeDateTimeInfo = "Image transfer OK";
					if (bImageActivate)
						activeDateTimeInfo += ", meter will disconnect for upgrading.";
					showInformation(activeDateTimeInfo, en_state.en_normal, 1);
					setComponentEnable(true);
				}
				else
				{
					string errInfo = Global.GetUpdateErrInfo(activeDateTimeBool);
					showInformation("Resume transfer " + Const.S_Fail + ":" + errInfo, en_state.en_error, 0);
					if (ResumeCount < ResumeMaxCount)
					{
						AutoConnectAndResumeTransfer();
					}
					else
					{
						setComponentEnable(true);
					}
				}
			}
		}
		/// <summary>
		/// Resume counterpart of UpdateImageLater, with the same Zero activation time and -2
		/// result.
		/// </summary>
		protected virtual int ResumeUpdateImageLater()
		{
			if (imageTransferClass != null)
			{
				string identifier = GetImageIdetifier(Identifier);
				return imageTransferClass.ResumeUpdateImage(filepath, identifier, CustomDateTime.Zero, dlmsOper, true);
			}
			else
			{
				return -2;
			}
		}


		/// <summary>
		/// tb_path is read-only, so this dialog is the only way to set the firmware path.
		/// </summary>
		private void btnPathProfile_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				tb_path.Text = openFileDialog.FileName;
			}
		}
		#endregion
		#region	ON_LOAD
		/// <summary>
		/// Applies bShowLog, which MonitorLog may have set before the form was shown, to both the
		/// menu check and the log pane.
		/// </summary>
		private void MeterResumeTransferForm_Load(object sender, EventArgs e)
		{
			showLogToolStripMenuItem.Checked = bShowLog;
			ShowLog();
		}
		/// <summary>
		/// Pushing ResumeCount ten past the limit makes WaitAutoConnect, ConnectMeter and
		/// AutoConnectAndResumeTransfer stop at their next check; a call already running inside the
		/// transfer object is not interrupted.
		/// </summary>
		private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			ResumeCount = ResumeMaxCount + 10;
		}
		#endregion
		#region Dislog_Controller
		/// <summary>
		/// Releases the designer components before the base disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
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
		#endregion
		private IContainer components;
		private OpenFileDialog openFileDialog1;
		private Panel panel6;
		private GroupBox groupBox1;
		private Panel panel3;
		protected Button btn_Exit;
		private Panel pnl_Log;
		private RichTextBox rtb_Log;
		protected StatusStrip statusbar;
		private ToolStripDropDownButton tsddb_Help;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private Splitter splitter1;
		protected ToolStripProgressBar sb_rgbar;
		protected ToolStripStatusLabel sl_text;
		protected ToolStripStatusLabel sl_midd;
		protected ToolStripStatusLabel sl_meter;
		private RichTextBox txtMemo;
		private GroupBox gbImageTransferParameters;
		protected CheckBox ckb_ImageIdOctectString;
		protected CheckBox ck_ActivateImage;
		protected TextBox tb_ImageIdentifier;
		protected Label lab_ImageIdentifier;
		protected Button btnPathProfile;
		protected TextBox tb_path;
		protected Label lab_Path;
		private GroupBox gbResumeParameters;
		private TextBox txResumeWaitTime;
		private Label label6;
		private TextBox txResumeCount;
		private Label label1;
		protected Button btn_Transfer;
		protected Button btn_ResumeTransfer;
		/// <summary>
		/// Designer layout: the resume count box starts at 1000 and the wait box at 0, the log pane
		/// docks at the bottom below a splitter, and the progress bar starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartSet.Tools.MeterResumeTransferForm));
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.pnl_Log = new System.Windows.Forms.Panel();
			this.rtb_Log = new System.Windows.Forms.RichTextBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.txtMemo = new System.Windows.Forms.RichTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.gbResumeParameters = new System.Windows.Forms.GroupBox();
			this.txResumeWaitTime = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txResumeCount = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.gbImageTransferParameters = new System.Windows.Forms.GroupBox();
			this.ckb_ImageIdOctectString = new System.Windows.Forms.CheckBox();
			this.ck_ActivateImage = new System.Windows.Forms.CheckBox();
			this.tb_ImageIdentifier = new System.Windows.Forms.TextBox();
			this.lab_ImageIdentifier = new System.Windows.Forms.Label();
			this.btnPathProfile = new System.Windows.Forms.Button();
			this.tb_path = new System.Windows.Forms.TextBox();
			this.lab_Path = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btn_ResumeTransfer = new System.Windows.Forms.Button();
			this.btn_Transfer = new System.Windows.Forms.Button();
			this.btn_Exit = new System.Windows.Forms.Button();
			this.statusbar = new System.Windows.Forms.StatusStrip();
			this.sl_meter = new System.Windows.Forms.ToolStripStatusLabel();
			this.sl_midd = new System.Windows.Forms.ToolStripStatusLabel();
			this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
			this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
			this.tsddb_Help = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnl_Log.SuspendLayout();
			this.panel6.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gbResumeParameters.SuspendLayout();
			this.gbImageTransferParameters.SuspendLayout();
			this.panel3.SuspendLayout();
			this.statusbar.SuspendLayout();
			this.SuspendLayout();
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// pnl_Log
			// 
			this.pnl_Log.Controls.Add(this.rtb_Log);
			this.pnl_Log.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnl_Log.Location = new System.Drawing.Point(0, 318);
			this.pnl_Log.Name = "pnl_Log";
			this.pnl_Log.Size = new System.Drawing.Size(574, 46);
			this.pnl_Log.TabIndex = 15;
			// 
			// rtb_Log
			// 
			this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtb_Log.Location = new System.Drawing.Point(0, 0);
			this.rtb_Log.Name = "rtb_Log";
			this.rtb_Log.ReadOnly = true;
			this.rtb_Log.Size = new System.Drawing.Size(574, 46);
			this.rtb_Log.TabIndex = 0;
			this.rtb_Log.Text = "";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.txtMemo);
			this.panel6.Controls.Add(this.groupBox1);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(574, 315);
			this.panel6.TabIndex = 13;
			// 
			// txtMemo
			// 
			this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
			this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtMemo.Location = new System.Drawing.Point(0, 228);
			this.txtMemo.Name = "txtMemo";
			this.txtMemo.ReadOnly = true;
			this.txtMemo.Size = new System.Drawing.Size(574, 87);
			this.txtMemo.TabIndex = 26;
			this.txtMemo.Text = "";
			this.txtMemo.WordWrap = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.gbResumeParameters);
			this.groupBox1.Controls.Add(this.gbImageTransferParameters);
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.groupBox1.Size = new System.Drawing.Size(574, 228);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Parameters Setting";
			// 
			// gbResumeParameters
			// 
			this.gbResumeParameters.Controls.Add(this.txResumeWaitTime);
			this.gbResumeParameters.Controls.Add(this.label6);
			this.gbResumeParameters.Controls.Add(this.txResumeCount);
			this.gbResumeParameters.Controls.Add(this.label1);
			this.gbResumeParameters.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbResumeParameters.Location = new System.Drawing.Point(3, 130);
			this.gbResumeParameters.Name = "gbResumeParameters";
			this.gbResumeParameters.Size = new System.Drawing.Size(568, 55);
			this.gbResumeParameters.TabIndex = 39;
			this.gbResumeParameters.TabStop = false;
			this.gbResumeParameters.Text = "Resume Parameters";
			// 
			// txResumeWaitTime
			// 
			this.txResumeWaitTime.Location = new System.Drawing.Point(446, 23);
			this.txResumeWaitTime.Name = "txResumeWaitTime";
			this.txResumeWaitTime.Size = new System.Drawing.Size(43, 22);
			this.txResumeWaitTime.TabIndex = 40;
			this.txResumeWaitTime.Text = "0";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(266, 26);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(182, 16);
			this.label6.TabIndex = 39;
			this.label6.Text = "Resume Wait Time(Seconds):";
			// 
			// txResumeCount
			// 
			this.txResumeCount.Location = new System.Drawing.Point(195, 23);
			this.txResumeCount.Name = "txResumeCount";
			this.txResumeCount.Size = new System.Drawing.Size(43, 22);
			this.txResumeCount.TabIndex = 38;
			this.txResumeCount.Text = "1000";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(48, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(148, 16);
			this.label1.TabIndex = 37;
			this.label1.Text = "Resume Transfer Count:";
			// 
			// gbImageTransferParameters
			// 
			this.gbImageTransferParameters.Controls.Add(this.ckb_ImageIdOctectString);
			this.gbImageTransferParameters.Controls.Add(this.ck_ActivateImage);
			this.gbImageTransferParameters.Controls.Add(this.tb_ImageIdentifier);
			this.gbImageTransferParameters.Controls.Add(this.lab_ImageIdentifier);
			this.gbImageTransferParameters.Controls.Add(this.btnPathProfile);
			this.gbImageTransferParameters.Controls.Add(this.tb_path);
			this.gbImageTransferParameters.Controls.Add(this.lab_Path);
			this.gbImageTransferParameters.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbImageTransferParameters.Location = new System.Drawing.Point(3, 17);
			this.gbImageTransferParameters.Name = "gbImageTransferParameters";
			this.gbImageTransferParameters.Size = new System.Drawing.Size(568, 113);
			this.gbImageTransferParameters.TabIndex = 38;
			this.gbImageTransferParameters.TabStop = false;
			this.gbImageTransferParameters.Text = "Image Transfer Parameters";
			// 
			// ckb_ImageIdOctectString
			// 
			this.ckb_ImageIdOctectString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ckb_ImageIdOctectString.AutoSize = true;
			this.ckb_ImageIdOctectString.Location = new System.Drawing.Point(479, 20);
			this.ckb_ImageIdOctectString.Name = "ckb_ImageIdOctectString";
			this.ckb_ImageIdOctectString.Size = new System.Drawing.Size(76, 20);
			this.ckb_ImageIdOctectString.TabIndex = 31;
			this.ckb_ImageIdOctectString.Text = "No octet";
			this.ckb_ImageIdOctectString.UseVisualStyleBackColor = true;
			// 
			// ck_ActivateImage
			// 
			this.ck_ActivateImage.AutoSize = true;
			this.ck_ActivateImage.Location = new System.Drawing.Point(14, 89);
			this.ck_ActivateImage.Name = "ck_ActivateImage";
			this.ck_ActivateImage.Size = new System.Drawing.Size(139, 20);
			this.ck_ActivateImage.TabIndex = 30;
			this.ck_ActivateImage.Text = "Activate image now";
			this.ck_ActivateImage.UseVisualStyleBackColor = true;
			// 
			// tb_ImageIdentifier
			// 
			this.tb_ImageIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_ImageIdentifier.Location = new System.Drawing.Point(184, 19);
			this.tb_ImageIdentifier.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tb_ImageIdentifier.Name = "tb_ImageIdentifier";
			this.tb_ImageIdentifier.Size = new System.Drawing.Size(295, 22);
			this.tb_ImageIdentifier.TabIndex = 29;
			// 
			// lab_ImageIdentifier
			// 
			this.lab_ImageIdentifier.AutoSize = true;
			this.lab_ImageIdentifier.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_ImageIdentifier.Location = new System.Drawing.Point(7, 21);
			this.lab_ImageIdentifier.Name = "lab_ImageIdentifier";
			this.lab_ImageIdentifier.Size = new System.Drawing.Size(172, 16);
			this.lab_ImageIdentifier.TabIndex = 28;
			this.lab_ImageIdentifier.Text = "Please enter image identifier";
			// 
			// btnPathProfile
			// 
			this.btnPathProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPathProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPathProfile.Location = new System.Drawing.Point(527, 62);
			this.btnPathProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnPathProfile.Name = "btnPathProfile";
			this.btnPathProfile.Size = new System.Drawing.Size(26, 26);
			this.btnPathProfile.TabIndex = 25;
			this.btnPathProfile.Tag = "2";
			this.btnPathProfile.Text = "...";
			this.btnPathProfile.UseVisualStyleBackColor = true;
			this.btnPathProfile.Click += new System.EventHandler(this.btnPathProfile_Click);
			// 
			// tb_path
			// 
			this.tb_path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_path.Location = new System.Drawing.Point(10, 65);
			this.tb_path.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tb_path.Name = "tb_path";
			this.tb_path.ReadOnly = true;
			this.tb_path.Size = new System.Drawing.Size(511, 22);
			this.tb_path.TabIndex = 27;
			// 
			// lab_Path
			// 
			this.lab_Path.AutoSize = true;
			this.lab_Path.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lab_Path.Location = new System.Drawing.Point(7, 44);
			this.lab_Path.Name = "lab_Path";
			this.lab_Path.Size = new System.Drawing.Size(159, 16);
			this.lab_Path.TabIndex = 26;
			this.lab_Path.Text = "Please select firmware file";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.btn_ResumeTransfer);
			this.panel3.Controls.Add(this.btn_Transfer);
			this.panel3.Controls.Add(this.btn_Exit);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(3, 186);
			this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(568, 40);
			this.panel3.TabIndex = 1;
			// 
			// btn_ResumeTransfer
			// 
			this.btn_ResumeTransfer.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_ResumeTransfer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_ResumeTransfer.Location = new System.Drawing.Point(303, 0);
			this.btn_ResumeTransfer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_ResumeTransfer.Name = "btn_ResumeTransfer";
			this.btn_ResumeTransfer.Size = new System.Drawing.Size(118, 38);
			this.btn_ResumeTransfer.TabIndex = 38;
			this.btn_ResumeTransfer.Text = "Resume Transfer";
			this.btn_ResumeTransfer.UseVisualStyleBackColor = true;
			this.btn_ResumeTransfer.Click += new System.EventHandler(this.btn_ResumeTransfer_Click);
			// 
			// btn_Transfer
			// 
			this.btn_Transfer.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_Transfer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Transfer.Location = new System.Drawing.Point(180, 0);
			this.btn_Transfer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.btn_Transfer.Name = "btn_Transfer";
			this.btn_Transfer.Size = new System.Drawing.Size(111, 38);
			this.btn_Transfer.TabIndex = 37;
			this.btn_Transfer.Text = "Transfer";
			this.btn_Transfer.UseVisualStyleBackColor = true;
			this.btn_Transfer.Click += new System.EventHandler(this.btn_Transfer_Click);
			// 
			// btn_Exit
			// 
			this.btn_Exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btn_Exit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Exit.Location = new System.Drawing.Point(433, 0);
			this.btn_Exit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_Exit.Name = "btn_Exit";
			this.btn_Exit.Size = new System.Drawing.Size(111, 38);
			this.btn_Exit.TabIndex = 17;
			this.btn_Exit.Tag = "0";
			this.btn_Exit.Text = "Exit";
			this.btn_Exit.UseVisualStyleBackColor = true;
			this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
			// 
			// statusbar
			// 
			this.statusbar.BackColor = System.Drawing.SystemColors.Control;
			this.statusbar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl_meter,
            this.sl_midd,
            this.sl_text,
            this.sb_rgbar,
            this.tsddb_Help,
            this.toolStripStatusLabel1});
			this.statusbar.Location = new System.Drawing.Point(0, 364);
			this.statusbar.Name = "statusbar";
			this.statusbar.Size = new System.Drawing.Size(574, 22);
			this.statusbar.TabIndex = 19;
			this.statusbar.Text = "statusStrip1";
			// 
			// sl_meter
			// 
			this.sl_meter.Name = "sl_meter";
			this.sl_meter.Size = new System.Drawing.Size(0, 17);
			this.sl_meter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sl_midd
			// 
			this.sl_midd.BackColor = System.Drawing.SystemColors.Control;
			this.sl_midd.Name = "sl_midd";
			this.sl_midd.Size = new System.Drawing.Size(433, 17);
			this.sl_midd.Spring = true;
			this.sl_midd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sl_text
			// 
			this.sl_text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sl_text.Name = "sl_text";
			this.sl_text.Size = new System.Drawing.Size(126, 17);
			this.sl_text.Text = "Welcome to SmartSet";
			this.sl_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sb_rgbar
			// 
			this.sb_rgbar.Name = "sb_rgbar";
			this.sb_rgbar.Size = new System.Drawing.Size(100, 16);
			this.sb_rgbar.Step = 1;
			this.sb_rgbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.sb_rgbar.Visible = false;
			// 
			// tsddb_Help
			// 
			this.tsddb_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsddb_Help.Image = ((System.Drawing.Image)(resources.GetObject("tsddb_Help.Image")));
			this.tsddb_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddb_Help.Name = "tsddb_Help";
			this.tsddb_Help.ShowDropDownArrow = false;
			this.tsddb_Help.Size = new System.Drawing.Size(20, 20);
			this.tsddb_Help.Text = "Help";
			this.tsddb_Help.ToolTipText = "Help";
			this.tsddb_Help.Visible = false;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(125, 17);
			this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Visible = false;
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 315);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(574, 3);
			this.splitter1.TabIndex = 20;
			this.splitter1.TabStop = false;
			// 
			// MeterResumeTransferForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(574, 386);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnl_Log);
			this.Controls.Add(this.statusbar);
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "MeterResumeTransferForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Meter Resume Transfer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeterResumeTransferForm_FormClosing);
			this.Load += new System.EventHandler(this.MeterResumeTransferForm_Load);
			this.pnl_Log.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.gbResumeParameters.ResumeLayout(false);
			this.gbResumeParameters.PerformLayout();
			this.gbImageTransferParameters.ResumeLayout(false);
			this.gbImageTransferParameters.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.statusbar.ResumeLayout(false);
			this.statusbar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * Lists the meters stored in the database and reads their settings over GPRS on a background
 * thread. The parameterised constructor stores the front device, the DLMS operator and the
 * configuration, and binds GetReadMeterList to a delegate. Start runs on the worker thread. It
 * connects to the server, gets the selected meter numbers, then for each meter looks up the SIM
 * number, wakes the meter through the shared operator and reads its settings. Progress is written
 * to the status list. Every touch of a control from the worker goes through an Invoke helper. A
 * second path imports meter-to-SIM rows from an Excel sheet into tb_SimNo, using a static
 * connection and one shared command.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using OleDbSqlite;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using BLL;
using DAL;
using DataExchange_PC;
using Melsazo.DLMS;
using Licence;
using SmartSet.Forms.Configure;
using Utils;

namespace SmartSet.Forms.Cydelin04Gprs {
	/// <summary>
	/// Summary description for ReadAllMetersForm.
	/// </summary>
	public partial class ReadAllMetersForm : Form {
		#region Construct
		/// <summary>
		/// Initializes a new instance of the ReadAllMetersForm class.
		/// </summary>
		public ReadAllMetersForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Start returns at once when frontDevice is null, so reads need this constructor rather
		/// than the designer one. The remote action type is set on the shared operator's GPRS
		/// parameters once, before any read.
		/// </summary>
		public ReadAllMetersForm(DeviceClass _frontDevice, DLMSOperator dlmsOper, XMLConfig _xmlconfig, PC_ConfigManager _pcconfigmanager)
			: this() {
			frontDevice = _frontDevice;
			dlmsOperator=dlmsOper;
            xmlConfig = _xmlconfig;
            pcconfigmanager = _pcconfigmanager;
            dlmsOperator.GetClassDLMS.communicationParameters.GprsParam.RemoteActionType = 0x0C;
            getReadMeterListDelegate = new GetReadMeterListDelegate(GetReadMeterList);
		}
		#endregion
		#region Public delegates
        /// <summary>
        /// This delegate type is used twice: as the public hook that Start calls, and by
        /// GetReadMeterList to invoke itself on the UI thread.
        /// </summary>
        public delegate List<string> GetReadMeterListDelegate();
        public GetReadMeterListDelegate getReadMeterListDelegate;
		#endregion
		#region Fields

		/// <summary>
		/// 本机前端设备
		/// </summary>
		private DeviceClass frontDevice;

		/// <summary>
		/// A single operator instance is shared with the wake-up and history dialogs. WakeUpMeter
		/// and PopulateMeterKeys overwrite its addresses and keys for each meter.
		/// </summary>
		private DLMSOperator dlmsOperator; 
		/// <summary>
		/// 调试信息
		/// </summary>
		private DefaultTraceListener debugInfo = new DefaultTraceListener();

        private XMLConfig xmlConfig;

		/// <summary>
		/// This one command object is reused by both ExecuteSQL and GetDataSetBySQL. Each call
		/// resets its text and clears its parameters, so two calls must not overlap.
		/// </summary>
		OleDbCommand cmd = new OleDbCommand();
        private PC_ConfigManager pcconfigmanager;

		private static string strConAccess = "Provider=Microsoft.Jet.OleDb.4.0;Data Source={0}" + "User ID=admin;Password=;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
        /// <summary>
        /// The path argument ends in ";" so that the "User ID" part of the format string follows on
        /// as its own key. Global.HideSmartSetDB picks which file in the base directory is opened.
        /// </summary>
        private static string connectionString = string.Format(strConAccess, AppDomain.CurrentDomain.BaseDirectory+(Global.HideSmartSetDB ? "FarsiLibrary.mdb;" : "DB\\SmartSet.mdb;"));
		/// <summary>
		/// The connection is static, so every form instance shares it. ExecuteSQL and
		/// GetDataSetBySQL open it when needed and always close it in finally.
		/// </summary>
		private static OleDbConnection oleConn = new OleDbConnection(connectionString);

		/// <summary>
		/// The field is null until the first Start. btn_Start_Click makes a new thread only when
		/// this is null or the old thread has stopped.
		/// </summary>
		private Thread thread = null;
		#endregion

		#region Form events
		/// <summary>
		/// Clearing Trace.Listeners affects the whole process: after this, Trace output goes only
		/// to debuginfo.log in the application base. The range controls are hidden, so only the
		/// single, user-checked and total modes can be chosen.
		/// </summary>
		private void ReadAllMetersForm_Load(object sender, EventArgs e) {
			debugInfo.LogFileName = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "debuginfo.log";
			Trace.Listeners.Clear();
			Trace.Listeners.Add(debugInfo);
			GetAllMeters();
			btn_stop.Enabled = false;
			cleanToolStripMenuItem.Visible = false;
			rb_Range.Visible = false;
			tb_from.Visible = false;
			label2.Visible = false;
			tb_to.Visible = false;
		}
		#endregion

		#region GUI updating
		/// <summary>
		/// Rebuilds the list from AccessDB. Column 0 holds a 1-based running number, column 1 the
		/// device number, and Tag holds the DeviceRecord. If the query returns null, the list stays
		/// empty and no sorter is set.
		/// </summary>
		private void GetAllMeters() {
			lv_allMeterList.Items.Clear();
			List<DeviceRecord> recordList = AccessDB.GetInstance().GetMeters();
			if (recordList != null) {
				foreach (DeviceRecord r in recordList) {
					ListViewItem item = new ListViewItem();
					item.Text=(lv_allMeterList.Items.Count+1).ToString();
					item.SubItems.Add(r.deviceNo);
					item.Tag=r;
					lv_allMeterList.Items.Add(item);
				}
				// The sorter is set to the ID column (column 0).
				ListViewSorterClass sorter = new ListViewSorterClass();
				sorter.SortColumn=0;
				lv_allMeterList.ListViewItemSorter=sorter;
			}
		}

		#endregion

		#region Button click and event handler
		/// <summary>
		/// Aborting the worker raises ThreadAbortException inside Start. Its catch returns, and its
		/// finally calls ThreadExit, which restores the buttons. Any exception thrown here is
		/// swallowed.
		/// </summary>
		private void btn_stop_Click(object sender, EventArgs e) {
			Global.Start((Button)sender, this);
			try {

				if (thread != null && thread.IsAlive) {
					thread.Abort();
				}
			} catch (Exception) {

			} finally {
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// A stopped thread cannot restart, so a fresh Thread is created each time. A background
		/// thread does not keep the process alive when the form closes. A suspended thread is
		/// resumed; any other state means a read is already running.
		/// </summary>
		private void btn_Start_Click(object sender, EventArgs e) {
			try {
				if (thread==null || thread.ThreadState==System.Threading.ThreadState.Stopped) {
					// Begin to work
					thread=new Thread(this.Start);
					thread.IsBackground=true;
					thread.Start();
				} else if (thread.ThreadState==System.Threading.ThreadState.Suspended) {
					thread.Resume();
				} else {
					MessageBox.Show("Start thread error. ");
				}
			} catch (Exception ) {
			}
		}
		#endregion

		/// <summary>
		/// Runs synchronously on the UI thread and prefixes each line with the current time. It
		/// auto-scrolls only if the view was already at the bottom. For example, with height 229
		/// and item height 15, 15 rows are visible (integer division). With 40 items and TopIndex
		/// 25, the view counts as at the bottom, so after the add TopIndex becomes 41-15=26.
		/// </summary>
		private void SetListBox(string msg) {
			if (InvokeRequired) {
				Invoke(new MethodInvoker(() => { SetListBox(msg); }));
				return;
			}
			bool forceTop=false;
			if (lb_status.TopIndex==(lb_status.Items.Count - lb_status.Height/lb_status.ItemHeight)) {
				forceTop = true;
			}
			lb_status.Items.Add(DateTime.Now.ToString()+"  "+msg);
			if (forceTop) {
				lb_status.TopIndex=(lb_status.Items.Count - lb_status.Height/lb_status.ItemHeight);
			}
		}

		/// <summary>
		/// Re-enables Start and disables Stop on the UI thread once the worker leaves Start.
		/// </summary>
		private void ThreadExit() {
			if (InvokeRequired) {
				Invoke(new MethodInvoker(() => { ThreadExit(); }));
				return;
			}
			btn_Start.Enabled=true;
			btn_stop.Enabled=false;
		}

		/// <summary>
		/// Called at the start of the worker to lock Start and unlock Stop while a read runs.
		/// </summary>
		private void ThreadBeginButton() {
			if (InvokeRequired) {
				Invoke(new MethodInvoker(() => { ThreadBeginButton(); }));
				return;
			}
			btn_Start.Enabled=false;
			btn_stop.Enabled=true;
		}

		/// <summary>
		/// Shows how many meters were selected for this run.
		/// </summary>
		private void SetMeterTotal(int total) {
			if (InvokeRequired) {
				Invoke(new MethodInvoker(() => { SetMeterTotal(total); }));
				return;
			}
			lb_RecordCount.Text=total.ToString();
		}

		/// <summary>
		/// id is the 1-based position in the read list, not the ID column of the list view.
		/// </summary>
		private void SetCurrentIDMeter(int id, string meterno) {
			if (InvokeRequired) {
				Invoke(new MethodInvoker(() => { SetCurrentIDMeter(id, meterno); }));
				return;
			}
			lb_ShowID.Text=id.ToString();
			lb_ShowNo.Text=meterno;
		}

		#region Start To Replace!

		/// <summary>
		/// This is the worker thread's body. Nothing is read unless the server connection succeeds.
		/// A meter whose SIM lookup is empty, or whose wake-up does not return ConnectOk, is logged
		/// and skipped, and the loop moves on to the next meter.
		/// </summary>
		private void Start() {
			if (null == frontDevice) {
				return;
			}
			ThreadBeginButton();
			try {
				Trace.WriteLine(DateTime.Now.ToString()+"   -----Start---");
				SetListBox("=====================Start=====================");
				if (null != dlmsOperator) {
                    dlmsOperator.ResetConnectStatus();
					if (ConnectResult.ConnectOk==dlmsOperator.ConnectServer(Global.connectkey)) {
						SetListBox("Connect "+dlmsOperator.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress+" ok.");
						List<string> readList=getReadMeterListDelegate();
						SetMeterTotal(readList.Count);
						if (null!=readList && readList.Count>0) {
							SetListBox("Get meter list ok. meter count: "+readList.Count);
							foreach (string s in readList) {
								// 遍历
								DeviceClass device = new TUNA.TunaMeterClass(s,"","","meter",0,0,EN_DeviceType.dt_Meter,1, xmlConfig);
								// IndexOf returns the first match. If the same meter number
								// appears twice in the list, both passes report the same position.
								SetListBox("----Start connecting "+(readList.IndexOf(s)+1)+" meter.");
								SetCurrentIDMeter(readList.IndexOf(s)+1, s);
								string simNo=GetSimNoString(s);
								if (string.IsNullOrEmpty(simNo)) {
									SetListBox("Get sim number failed!");
									continue;
								} else {
									SetListBox("Wake up and connect "+s+",Sim number: "+simNo);
									// WakeUpMeter leaves its result in device.connected, which the
									// next line tests.
									WakeUpMeter(device, simNo);
                                    
									if (ConnectResult.ConnectOk==device.connected) {
										SetListBox("Connect "+s+" ok.");
										SetListBox("Reading meter data ...");
                                        ReadSetting(device);
									} else {
										SetListBox("Connect "+s+" failed.");
										continue;
									}
									SetListBox("----Read "+s+" end.");
								}
							}
						} else {
							SetListBox("Get meter list failed.");
						}
					} else {
						SetListBox("Connect "+dlmsOperator.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress+"failed");
					}
				}
				SetListBox("=====================End=====================");
				

			} catch (ThreadAbortException ) {
				return;
			} catch (Exception ) {
				MessageBox.Show("Connect server failed.");
				return;
			} finally {
				ThreadExit();
			}
		}
		#endregion

		/// <summary>
		/// The lookup goes to the MeterSim singleton over Global.dbaccess. Start treats a null or
		/// empty result as "no SIM".
		/// </summary>
		private string GetSimNoString(string meterNo) {
			return MeterKey.MeterSim.GetInstance(Global.dbaccess).QuerySimNo(meterNo);
		}

		/// <summary>
		/// Off the UI thread, Invoke runs this method again on the UI thread and blocks. The lambda
		/// writes into the captured value before Invoke returns.
		/// </summary>
		private string ReturnTextBoxSingle() {
			string value = string.Empty;
			if (InvokeRequired) {
				Invoke(new MethodInvoker(() => { value=ReturnTextBoxSingle(); }));
				return value;
			}
			return tb_single.Text.Trim();
		}

		/// <summary>
		/// Same marshalling pattern as ReturnTextBoxSingle, for the upper bound of the range.
		/// </summary>
		private string ReturnTextBoxTo() {
			string value = string.Empty;
			if (InvokeRequired) {
				Invoke(new MethodInvoker(() => { value=ReturnTextBoxTo(); }));
				return value;
			}
			return tb_to.Text.Trim();
		}

		/// <summary>
		/// Same marshalling pattern, for the lower bound read from tb_from.
		/// </summary>
		private string ReturnTextBoxForm() {
			string value = string.Empty;
			if (InvokeRequired) {
				Invoke(new MethodInvoker(() => { value=ReturnTextBoxForm(); }));
				return value;
			}
			return tb_from.Text.Trim();
		}

		/// <summary>
		/// Copies the item references into a new list, so callers can loop without holding the
		/// ListView collection. The items themselves are the same objects.
		/// </summary>
		private List<ListViewItem> ReturnListView() {
			List<ListViewItem> list=null;
			if (InvokeRequired) {
				Invoke(new MethodInvoker(() => { list=ReturnListView(); }));
				return list;
			}
			if (null==list) { list=new List<ListViewItem>(); }
			foreach (ListViewItem item in lv_allMeterList.Items)
			{
				list.Add(item);
			}
			return list;
		}

		/// <summary>
		/// The whole selection runs on the UI thread: off-thread calls invoke this same method
		/// there, so the helpers take their direct path. Each mode is tested on its own and results
		/// keep list-view order. Any exception, such as a non-numeric meter number in range mode,
		/// returns null instead of a list.
		/// </summary>
		private List<string> GetReadMeterList() {
			if (InvokeRequired) {
				GetReadMeterListDelegate gdele=new GetReadMeterListDelegate(GetReadMeterList);
				return (List<string>)Invoke(gdele);
			}
			try {
				List<String> list = new List<string>();
				List<ListViewItem> items=ReturnListView();
				if ( rb_Single.Checked) {
					string readMeter=ReturnTextBoxSingle();
					if (true==IsExistMeter(readMeter)) {
						list.Add(readMeter);
					}
				}
				if (rb_Range.Checked) {
					string meterFrom=ReturnTextBoxForm();
					string meterTo=ReturnTextBoxTo();
					if (true==IsExistList(meterFrom, meterTo)) {
						foreach (ListViewItem item in items) {
							// Range mode compares numerically. For example, with from 1000, to
							// 1005 and items 1000, 1003, 1005, 1010, it yields 1000, 1003 and
							// 1005.
							long num=Convert.ToInt64(item.SubItems[1].Text);
							if (num >= Convert.ToInt64(meterFrom) && num <= Convert.ToInt64(meterTo)) {
								list.Add(item.SubItems[1].Text);
							}
						}
					}
				}
				if (rb_UserChecked.Checked) {
					foreach (ListViewItem item in items) {
						if (item.Checked) {
							list.Add(item.SubItems[1].Text);
						}
					}
				}
				if (rb_Total.Checked) {
					foreach (ListViewItem item in items) {
						list.Add(item.SubItems[1].Text);
					}
				}
				return list;
			} catch {
				return null;
			}
		}

		/// <summary>
		/// Exact string match against column 1. The input is already trimmed, but list text is not.
		/// </summary>
		private bool IsExistMeter(string meterno) {
			if (string.IsNullOrEmpty(meterno)) return false;
			List<ListViewItem> items=ReturnListView();
			foreach (ListViewItem item in items) {
				if (item.SubItems[1].Text==meterno) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Accepts a range only if to is numerically greater than from and exactly two list entries
		/// match either endpoint. If from is listed twice and to is missing, times is 2 and the
		/// range passes. If both are present and one is duplicated, times is 3 and it fails. Parse
		/// errors return false.
		/// </summary>
		private bool IsExistList(string meternoform, string meternoto) {
			List<ListViewItem> items=ReturnListView();
			try
			{
				int times=0;
				if (string.IsNullOrEmpty(meternoform) || string.IsNullOrEmpty(meternoto)) return false;
				if (Convert.ToInt64(meternoto)<=Convert.ToInt64(meternoform)) { return false; }
				foreach (ListViewItem item in items)
				{
					if (item.SubItems[1].Text==meternoform || item.SubItems[1].Text==meternoto) {
						times++;
					}
				}
				if (times==2) {
					return true;
				} else {
					return false;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Disconnects first so the operator starts clean, then loads the addressing and keys for
		/// this meter. ACSE authentication is requested unless the mechanism is the lowest level.
		/// The meter number becomes the communication device address and the SIM number the remote
		/// address. The result of RemoteDcuConnect is stored on meter.connected.
		/// </summary>
		private void WakeUpMeter(DeviceClass meter, string simNo) {
			meter.DisConnect(dlmsOperator);
			//Parameter
			PopulateMacAddrToBLLLayer(meter);
			PopulateMeterKeys(meter);
            string MechanismName = Global.GetMechanismName();
            dlmsOperator.GetClassDLMS.communicationParameters.AARQParam.MechanismName=MechanismName;
			dlmsOperator.GetClassDLMS.communicationParameters.AARQParam.SenderACSERequirements = MechanismName.CompareTo(Const.S_LowestLevel) != 0;
			dlmsOperator.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr(meter.DeviceType);
			dlmsOperator.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (ushort)meter.SapId;
			dlmsOperator.GetClassDLMS.communicationParameters.GprsParam.CommunicationDeviceAddress = meter.DeviceNo;
			dlmsOperator.GetClassDLMS.communicationParameters.GprsParam.RemoteDeviceAddress = simNo;
			// 唤醒
			meter.connected = dlmsOperator.RemoteDcuConnect();
		}

        /// <summary>
        /// Writes the labels directly, so it must run on the UI thread. Only SetListBox marshals
        /// itself.
        /// </summary>
        private void SycMeterInfo(ListViewItem item)
        {
            if (null != item)
            {
                SetListBox("");
                item.BackColor = Color.LightCoral;
                item.Selected = true;
                this.lb_ShowID.Text = item.Text;
                this.lb_ShowNo.Text = item.SubItems[1].Text;
                SetListBox("Connect " + this.lb_ShowNo.Text + " ...");
            }
        }
        /// <summary>
        /// The settings read uses the shared operator, the PC configuration and the "Cydelin04"
        /// argument. It is skipped when no operator is set.
        /// </summary>
        private void ReadSetting(DeviceClass device)
        {
            if (null != dlmsOperator)
            {
                device.ReadSetting(dlmsOperator, pcconfigmanager, "Cydelin04");
            } 
        }
        /// <summary>
        /// Direct-connect path that calls DeviceConnect instead of RemoteDcuConnect. It also
        /// records the result in Global._connected. Because the result is set before the extra
        /// reads, an exception in ReadMeterCalendar or ReadMeterType still returns ConnectOk.
        /// </summary>
        private ConnectResult Connect(DeviceClass device)
        {
            ConnectResult connectResult = ConnectResult.NotConnected;
            if (null != device)
            {
                device.DisConnect(dlmsOperator);
                try
                {
                    //Parameter
                    PopulateMacAddrToBLLLayer(device);
                    PopulateMeterKeys(device);
                    this.DeviceConnect(device);
                    connectResult = Global._connected = device.connected;
                    if (connectResult == ConnectResult.ConnectOk)
                    {
                        if (string.IsNullOrEmpty(dlmsOperator.GetClassDLMS.CurrentUsingKey))
                        {
                            // Fills the session key only if connecting left it empty. The cast to
                            // MeterClass throws for other device types, and that lands in the
                            // catch.
                            dlmsOperator.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey((MeterClass)device);
                        }
                        if (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_TuNa ||
                            Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
                        {
                            // The calendar is read only for Mt_DiB. The meter type is read only on
                            // a direct connection to a meter.
                            if (Global.metertype == EN_MeterType.Mt_DiB)
                            {
                                device.ReadMeterCalendar(dlmsOperator);
                            }
                            if (Global.connectType == EN_ConnectType.ct_Meter && device.DeviceType == EN_DeviceType.dt_Meter)
                            {
                                device.ReadMeterType(dlmsOperator);
                            }
                        }                        
                    }

                }
                catch (Exception)
                {
                    return connectResult;
                }
            }
            return connectResult;
        }
        /// <summary>
        /// Client type follows the logged-in user's level. The public address depends on the device
        /// type.
        /// </summary>
        private void PopulateMacAddrToBLLLayer(DeviceClass device)
        {
            if (null != dlmsOperator && null != device)
            {
                dlmsOperator.ClientType = Global.userman.UserLevel;
                dlmsOperator.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }

        /// <summary>
        /// Sets the current key and seven default keys from per-meter records, with global
        /// fallbacks. The HLS global key is not set here.
        /// </summary>
        protected virtual void PopulateMeterKeys(DeviceClass device)
        {
            if (null != dlmsOperator)
            {
                dlmsOperator.GetClassDLMS.CurrentUsingKey = this.GetCurrentUsingKey(device);

                dlmsOperator.GetClassDLMS.DefaultAKey = this.GetMeterKey(device, EN_KeyType.kt_AKey);
                dlmsOperator.GetClassDLMS.DefaultBKey = this.GetMeterKey(device, EN_KeyType.kt_BKey);
                dlmsOperator.GetClassDLMS.DefaultEKey = this.GetMeterKey(device, EN_KeyType.kt_EKey);
                dlmsOperator.GetClassDLMS.DefaultHlsKey = this.GetMeterKey(device, EN_KeyType.kt_HLSKey_Unicast);
                dlmsOperator.GetClassDLMS.DefaultLlsKey = this.GetMeterKey(device, EN_KeyType.kt_LLSKey);
                dlmsOperator.GetClassDLMS.DefaultMasterKey = this.GetMeterKey(device, EN_KeyType.kt_KEK);
                dlmsOperator.GetClassDLMS.DefaultUKey = this.GetMeterKey(device, EN_KeyType.kt_UpgradeKey);
            }
        }

        /// <summary>
        /// Low level uses the LLS key and high level uses the HLS unicast key. Any other mechanism
        /// gets an empty key.
        /// </summary>
        public string GetCurrentUsingKey(MeterClass meterClass)
        {
            string MechanismName = Global.GetMechanismName();
            if (MechanismName.CompareTo(Const.S_LowLevel) == 0)
            {
                return this.GetMeterKey(meterClass, EN_KeyType.kt_LLSKey);
            }
            else if (MechanismName.CompareTo(Const.S_HighLevel) == 0)
            {
                return this.GetMeterKey(meterClass, EN_KeyType.kt_HLSKey_Unicast);
            }
            return "";
        }

        /// <summary>
        /// Each key type is looked up by the meter's serial number. If no stored key is found, the
        /// matching Global default is used. A null meter or an unlisted key type returns an empty
        /// string.
        /// </summary>
        internal string GetMeterKey(MeterClass meterClass, EN_KeyType eN_KeyType)
        {
            string strTmpKey = "";

            if (null != meterClass)
            {
                DBObjectLists dbList = DBObjectLists.GetInstance();

                switch (eN_KeyType)
                {
                    case EN_KeyType.kt_KEK:
                        if (!dbList.GetMeterKek(meterClass.serialno, out strTmpKey, ""))
                        {
                            strTmpKey = Global.sKEK;
                        }
                        break;
                    case EN_KeyType.kt_AKey:
                        if (!dbList.GetMeterAKey(meterClass.serialno, out strTmpKey, ""))
                        {
                            strTmpKey = Global.sAKey;
                        }
                        break;
                    case EN_KeyType.kt_BKey:
                        if (!dbList.GetMeterBKey(meterClass.serialno, out strTmpKey, ""))
                        {
                            strTmpKey = Global.sBKey;
                        }
                        break;
                    case EN_KeyType.kt_EKey:
                        if (!dbList.GetMeterEKey(meterClass.serialno, out strTmpKey, ""))
                        {
                            strTmpKey = Global.sEKey;
                        }
                        break;
                    case EN_KeyType.kt_HLSKey_Global:
                        if (!dbList.GetMeterHlsGlobalKey(meterClass.serialno, out strTmpKey, ""))
                        {
                            strTmpKey = Global.sHlsGlobalKey;
                        }
                        break;
                    case EN_KeyType.kt_HLSKey_Unicast:
                        if (!dbList.GetMeterHlsUnicastKey(meterClass.serialno, out strTmpKey, ""))
                        {
                            strTmpKey = Global.sHlsUnicastKey;
                        }
                        break;
                    case EN_KeyType.kt_LLSKey:
                        if (!dbList.GetMeterLowKey(meterClass.serialno, out strTmpKey, ""))
                        {
                            strTmpKey = Global.sLlsKey;
                        }
                        break;
                    case EN_KeyType.kt_UpgradeKey:
                        if (!dbList.GetMeterUpgradeKey(meterClass.serialno, out strTmpKey, ""))
                        {
                            strTmpKey = Global.sUpgradeKey;
                        }
                        break;
                    default:
                        strTmpKey = "";
                        break;
                }
            }

            return strTmpKey;
        }

        /// <summary>
        /// Virtual, so a subclass can replace the connect step. The communication type comes from
        /// Global.commType.
        /// </summary>
        protected virtual void DeviceConnect(DeviceClass device)
        {
            if (null != device)
            {
                device.connect(dlmsOperator, Global.commType);
            }
        }

		#region Manual drawn whole list

		/// <summary>
		/// Moves the form's own vertical scroll to its maximum each time an item is drawn.
		/// </summary>
		private void lb_status_DrawItem(object sender, DrawItemEventArgs e) {
			this.VerticalScroll.Value=this.VerticalScroll.Maximum;
		}
		#endregion
		/// <summary>
		/// Copies the CheckAll state onto every row, which is what user-checked mode then reads.
		/// </summary>
		private void ckb_CheckAll_CheckedChanged(object sender, EventArgs e) {
			foreach (ListViewItem item in  lv_allMeterList.Items) {
				item.Checked=ckb_CheckAll.Checked;
			}
		}

		/// <summary>
		/// A count of 0 or -1 shows nothing. Exceptions are swallowed, and Global.End always runs.
		/// </summary>
		private void btn_Import_Click(object sender, EventArgs e) {
			Global.Start((Button)sender, this);
			try {
				int total=ImportMeterSimNo();
				if (total>0) {
					MessageBox.Show("Import ok: "+total+" items. ");
				}
			} catch (Exception ) {

			} finally {
				Global.End((Button)sender, this);
			}
		}

		/// <summary>
		/// Returns -1 if the dialog is cancelled or reading or importing throws, otherwise the
		/// number of rows written. SimNumber.xlsx is preselected when it exists under Other.
		/// </summary>
		private int ImportMeterSimNo() {
			int nCount = -1;
			OpenFileDialog fileDialog=new OpenFileDialog();
			string filePath=string.Empty;
			fileDialog.InitialDirectory=AppDomain.CurrentDomain.BaseDirectory+"Other";
			fileDialog.Filter="Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx";
			fileDialog.RestoreDirectory=false;
			fileDialog.CheckFileExists=true;
			fileDialog.CheckPathExists=true;
			fileDialog.FilterIndex=1;
			if (File.Exists(AppDomain.CurrentDomain.BaseDirectory+"\\Other\\SimNumber.xlsx")) {
				fileDialog.FileName="SimNumber.xlsx";
			}

			if (fileDialog.ShowDialog()==DialogResult.OK) {
				filePath=fileDialog.FileName;
				try {
					DataTable table=GetDataTableFromExcel(filePath);
					nCount = ImportMeterDataToDB(table);
				} catch (Exception ex){
                    LoggingService.Error(ex.Message);
				}
			}
			return nCount;
		}

		/// <summary>
		/// Starts at row 2, so the first two sheet rows are skipped. With HDR=NO those are ordinary
		/// data rows. Columns 0 to 3 are meter number, SIM number, SIM serial and IP. Each row is
		/// updated if the meter already exists and inserted otherwise. An exception from Fill is
		/// not caught here and ends the whole import.
		/// </summary>
		public int ImportToDB(DataTable table, string tableName) {
			int nCount = 0;
			for (int j = 2; j < table.Rows.Count; j++) {
				string strmetnerno="";
				string strsimno="";
				string strsimsn="";
				string strip="";
				strmetnerno=table.Rows[j][0].ToString();
				strsimno=table.Rows[j][1].ToString();
				strsimsn=table.Rows[j][2].ToString();
				strip=table.Rows[j][3].ToString();

				//查询是否存在
				string sqlp = "select top 1 * from tb_SimNo where MeterNO=?";
				OleDbDataAdapter adapterp = new OleDbDataAdapter(sqlp,oleConn);
				adapterp.SelectCommand.Parameters.AddWithValue("@MeterNO", strmetnerno);
				DataSet ds = new DataSet();
				adapterp.Fill(ds);
				sqlp="";
				OleDbParameter[] parameters;
				if (null!=ds && ds.Tables[0].Rows.Count>0) {
					// OleDb binds "?" placeholders by position, not by name, so each parameter
					// array must follow its SQL's order. That is why MeterNO comes last for the
					// update.
					sqlp="Update tb_SimNo set [SIMNO]=?,[SIMSN]=?,[IP]=? where [MeterNO]=?";
					parameters = new OleDbParameter[] {
						new OleDbParameter("@SIMNO", strsimno),
						new OleDbParameter("@SIMSN", strsimsn),
						new OleDbParameter("@IP", strip),
						new OleDbParameter("@MeterNO", strmetnerno)};
				} else {
					sqlp = "Insert into tb_SimNo(MeterNO,SIMNO,SIMSN,IP) Values(?,?,?,?)";
					parameters = new OleDbParameter[] {
						new OleDbParameter("@MeterNO", strmetnerno),
						new OleDbParameter("@SIMNO", strsimno),
						new OleDbParameter("@SIMSN", strsimsn),
						new OleDbParameter("@IP", strip)};
				}
                
					
				try {
					// ExecuteSQL returns -1 on error, so failed rows are not counted.
					if (ExecuteSQL(sqlp, parameters)>0) {
						nCount++;
					}
				} catch (Exception ex){
					LoggingService.Error(ex.Message);
				}
			}
			return nCount;
		}

		public int ExecuteSQL(string sql) {
			return ExecuteSQL(sql, null);
		}

		/// <summary>
		/// Returns the affected row count, or -1 after an exception, which is only written to the
		/// console. The connection is closed after every statement, so each call opens it again.
		/// </summary>
		private int ExecuteSQL(string sql, OleDbParameter[] parameters) {
			cmd.Connection=oleConn;
			int val=-1;
			try {
				if(oleConn.State != ConnectionState.Open){
					oleConn.Open();
				}
			cmd.CommandType = CommandType.Text;
			cmd.CommandText = sql;
			cmd.Parameters.Clear();
			if (null != parameters) {
				foreach(OleDbParameter parameter in parameters) {
					cmd.Parameters.Add(parameter);
				}
			}
			val = cmd.ExecuteNonQuery();
			return val;
			}	
			catch(Exception ex) {
				Console.WriteLine(ex.Message);
			}
			finally {
				oleConn.Close();
			}
			return val;
		}

		/// <summary>
		/// A null parameter array, or an element that is not an OleDbParameter, throws inside the
		/// try and returns null.
		/// </summary>
		public DataSet GetDataSetBySQL(string sql, string tablename, IDataParameter[] parameters) {
			cmd.Connection=oleConn;
			DataSet ds = null;
			try {
				cmd.CommandType=CommandType.Text;
				cmd.CommandText="";
				cmd.CommandText = sql;
				if(oleConn.State != ConnectionState.Open){
					oleConn.Open();
				}
				cmd.Parameters.Clear();
				foreach(OleDbParameter parameter in parameters) {
					cmd.Parameters.Add(parameter);
				}
				OleDbDataAdapter da = new OleDbDataAdapter(cmd);
				ds = new DataSet();
				da.Fill(ds,tablename);
				return  ds;
			}	
			catch(Exception ex) {
				Console.WriteLine(ex.Message);
				return null;
			} 
			finally {
				oleConn.Close();
			}
		}

		/// <summary>
		/// Forwards the sheet rows to ImportToDB with tb_SimNo as the table name.
		/// </summary>
		public int ImportMeterDataToDB(DataTable source) {
			string tableTempName="tb_SimNo";
			return ImportToDB(source, tableTempName);
		}

		/// <summary>
		/// Only the sheet named Sheet1 is read.
		/// </summary>
		public DataTable GetDataTableFromExcel(string filePath) {
			string sql = "select * from [Sheet1$]";
			return GetDataTableFromExcel(sql, filePath);
		}
		
		public DataTable GetDataTableFromExcel( string sql, string filePath) {
			// HDR=NO keeps the header rows as data, and IMEX=1 reads mixed-type columns as text.
			// Returns the first table, or null if there is none. Errors are logged and rethrown.
			string strCon = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0;HDR=NO;IMEX=1\"", filePath);

			DataSet ds = null;
			DataTable table = null;
			try {
				OleDbDataAdapter da = new OleDbDataAdapter(sql, strCon);
				ds = new DataSet();
				da.Fill(ds);
				if(ds.Tables.Count>0){
					table = ds.Tables[0];
				}
				return table;
			} catch (Exception ex){
				Console.WriteLine(ex.Message);
				throw;
			}
		}

        /// <summary>
        /// Clears only the on-screen log. The Trace log file is left as it is.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            lb_status.Items.Clear();
        }

        private void configToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The dialog gets the shared operator, so changes made there apply to later wake-ups.
        /// </summary>
        private void wakeUpTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WakeUpTypeForm form = new WakeUpTypeForm(dlmsOperator);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the SIM import. Zero rows shows a failure message, while -1 (cancel or a read
        /// error) shows nothing.
        /// </summary>
        private void cleanRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int nCnt = ImportMeterSimNo();
                if (nCnt > 0)
                {
                    MessageBox.Show("Import ok: " + nCnt + " items. ");
                }
                else if (nCnt == 0)
                {
                    MessageBox.Show("Import failed.");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Import failed: " + ex.Message);
                return;
            }
           
        }

        /// <summary>
        /// Opens the read-history dialog modally, with the same operator and configuration.
        /// </summary>
        private void queryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cydelin04ReadHistoryForm ahisForm = new Cydelin04ReadHistoryForm(dlmsOperator, xmlConfig);
            ahisForm.StartPosition = FormStartPosition.CenterParent;
            ahisForm.ShowDialog();
        }
	}
}

/*
 * Runs a background batch job that reaches each meter in a list through the front-end processor
 * and a concentrator, and sets the capture period of up to two load-curve profiles. It reports
 * every outcome through delegates that the form supplies. StartBatchSet disables the UI and starts
 * a worker thread, which re-enables the UI when DoWork1 returns. DoWork1 makes three passes over
 * the list and retries only meters not yet finished. For each meter it connects, writes the
 * selected periods, disconnects, reports a result row and waits. Callers must set _conCentrator,
 * _dlmsOper, spid and the delegates before starting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Melsazo.DLMS;
using System.IO;
using System.Data ;
using System.Windows.Forms;

namespace SmartSet.Forms.ConcentratorTest {
	/// <summary>
	/// Holds one meter's result row; the constructor empties every string field except Tip, which
	/// stays null.
	/// </summary>
	public class DiamondDcuConfigInfo {
		public string sapid;  
		public bool Result;
        public string serialNo;
        public string CommType;
        public string DateTime;
        public string Tip;
        public string tip; 
        public DiamondDcuConfigInfo() {
            sapid = "";
            serialNo = "";
            CommType = "";
            DateTime = "";
            tip = "";
        }  
    }
	public class ConcentratorTestThread_DiamondK1000Config {
		public delegate void DShowStatusTextA(string message, en_state state);
		public delegate void DEnableUI(bool bEnable);
		public delegate void DFillListViewByDataSet(DataSet ds);
        public delegate void DClearViewValueData();  
		public delegate void DSetResultInfo(String strSapid, bool Result, String serialNo, String CommType, String datetime, String tip);
		public delegate void ExprotResult();
		/// <summary>
		/// Each flag selects one profile write in DoWork1; its value is in minutes and goes through
		/// Global.MinToSec, so the default 1440 is one day.
		/// </summary>
		public bool SetloadCurveProfileofPowerQuality;
		public uint SetloadCurveProfileofPowerQualityValue = 1440;
		public bool SetloadCurveProfileofEnergy;
		public uint SetloadCurveProfileofEnergyValue = 1440;
		public DShowStatusTextA ShowStatusTextAA;
		public DFillListViewByDataSet FillData;
        public DClearViewValueData ClearViewData;  
		public DSetResultInfo SetResultInfo;
		public DEnableUI EnableDCUI;
		public ExprotResult Exportresult;
		/// <summary>
		/// Signalled when bStop is set; SleepWithEvent polls it in 200 ms slices.
		/// </summary>
		private AutoResetEvent stopEvent;
		public SmartSet.Common.ConcentratorInfo [] spid;
		public bool isconnect = true;
		public int intervalGroupTime;  
		public int intervalCmdTime;
		public DataSet ds_key;
		private bool bStop;
		public int workThreadID;
		private Thread workThreadObject;
		public SmartSet.Forms.Configure.DeviceClass _conCentrator;
		public BLL.DLMSOperator _dlmsOper;
		string StrCentratorNum = "";
		public ConcentratorTestThread_DiamondK1000Config() {
			stopEvent = new AutoResetEvent(false);
		}
		#region 启动线程
		public bool StartBatchSet() {
			// The form's controls, the batch button among them, stay disabled until the worker ends.
			if (EnableDCUI != null) EnableDCUI(false);
			// The finally block re-enables the UI even if DoWork1 throws; the callback runs on the
			// worker thread, not the UI thread.
			workThreadObject = new Thread(() => { try { DoWork1(); } finally { if (EnableDCUI != null) EnableDCUI(true); } });
			workThreadObject.Start();
			workThreadID = workThreadObject.ManagedThreadId;
			return true;
		}
		/// <summary>
		/// Waits in 200 ms slices until ms has passed and returns false as soon as stopEvent fires.
		/// With ms=1000 it waits up to five times; with ms=0 it still waits once. If bStop is
		/// already true it signals the event itself, so the first wait ends at once.
		/// </summary>
		private bool SleepWithEvent(int ms) {
			bool res = true;
			int i = 0;
			if (bStop) {
				// 需要关闭
				stopEvent.Set();
			}
			do {
				if (stopEvent.WaitOne(200)) {
					// 收到休息事件
					res = false;
					break;
				}
				i++;
			} while (i * 200 < ms);

			return res;
		}
		/// <summary>
		/// Turns each pair of hex digits into one byte and decodes the bytes as ASCII, so "4142"
		/// gives "AB". A trailing odd digit is ignored, and a non-hex pair makes Convert.ToByte
		/// throw.
		/// </summary>
		String HexStrToASCIIStr(String s) {
			String res = "";
			int itemcount = s.Length / 2;
			if (itemcount > 0) {
				String curstr = "";
				Byte[] bytervalue = new byte[itemcount];
				for (int i = 0; i < itemcount; i++) {
					curstr = s.Substring(i * 2, 2);
					bytervalue[i] = Convert.ToByte(curstr, 16);
				}
				res = Encoding.ASCII.GetString(bytervalue);
			}
			return res;
		}
		void ShowStatusTextA(String message, en_state state) {
			// BeginInvoke calls the delegate asynchronously, so the worker does not wait for the
			// status to be shown.
			ShowStatusTextAA.BeginInvoke(message, state, null, null);
		}
 
		/// <summary>
		/// Makes up to 100 attempts and pauses 100 ms only when the FEP connects but the DCU does
		/// not; a failed FEP call retries at once.
		/// </summary>
		bool AutoConnectFEPandDCU() {
			bool res = false;
			for (int i = 0; i < 100; i++) {
				// 如果已经连接上FEP
				// 如果连接上Concentrator，则返回成功
				if (Global.AutoConnectFEP(_dlmsOper)) {
					// 填充密钥信息
                    Global.MainForm_PopulateMeterKeys(_conCentrator.DeviceNo, _dlmsOper, true);
					// 建立DCU连接
					if (Global.ConnectDCU_InCommunicationTest(_conCentrator, _dlmsOper)) {
						res = true;
						break;
					} else {
						Thread.Sleep(100);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Loads the meter's MAC and keys and connects through the concentrator, using the sapid as
		/// the meter address. On failure it rebuilds the path: it reconnects the FEP and DCU with
		/// the concentrator's keys, drops the DCU session, reloads the meter keys and tries once
		/// more. Returns true only if the final state is ConnectOk. A non-numeric sapid throws,
		/// which is caught and gives false.
		/// </summary>
		bool ConnectM(SmartSet.Common.ConcentratorInfo ConsapidVal, String concentratorNO) {
			bool res = true;
			try {
				int nSapid = Convert.ToInt32(ConsapidVal.spid);
				String strConnectM = "Connecting meter sapid:" + ConsapidVal.spid.ToString() + " int Concentrator " + concentratorNO;
				ShowStatusTextA(strConnectM, en_state.en_normal);
				Global.PopulateMacAddrToBLLLayer(_dlmsOper, EN_DeviceType.dt_Meter);
				Global.MainForm_PopulateMeterKeys(ConsapidVal.meterno, _dlmsOper, true);
				_conCentrator.connectEx(_dlmsOper, Global.commType, nSapid, concentratorNO, EN_ConnectType.ct_Meter);
				//如果连接失败， 检查公有密钥， 重新连接一次
				if (_conCentrator.connected != ConnectResult.ConnectOk) {
					ShowStatusTextA(_conCentrator.connected.ToString(), en_state.en_error);
					_conCentrator.DisConnect(_dlmsOper);
					if (!Global.AutoConnectFEP(_dlmsOper)) {
						res = false;
						return res;
					}
					Global.MainForm_PopulateMeterKeys(_conCentrator.DeviceNo, _dlmsOper, true);
					// 建立DCU连接
					if (!Global.ConnectDCU_InCommunicationTest(_conCentrator, _dlmsOper)) {
						res = false;
						return res;
					}
					// Errors while dropping the concentrator session are swallowed, so the second
					// meter attempt still runs.
					try {
						if (_dlmsOper != null) {
							Global.Disconnect(_dlmsOper);   //disconnect with concentrator
						}
					} catch (Exception) {

					}
					Global.MainForm_PopulateMeterKeys(ConsapidVal.meterno, _dlmsOper, true);
					_conCentrator.connectEx(_dlmsOper, Global.commType, nSapid, concentratorNO, EN_ConnectType.ct_Meter);
					if (_conCentrator.connected != ConnectResult.ConnectOk) {
						_conCentrator.DisConnect(_dlmsOper);
					}
				}
			} catch (Exception e) {
				res = false;
				ShowStatusTextA(e.Message, en_state.en_error);
				return res;
			}
			if (_conCentrator.connected == ConnectResult.ConnectOk) {
				res = true;
				ShowStatusTextA(Const.S_ConnSucc, en_state.en_normal);
			} else {
				res = false;
				ShowStatusTextA(Const.S_ConnFail, en_state.en_error);
			}
			return res;
		}
 
		/// <summary>
		/// Disconnects only an open session, so calling it after a failed connect does nothing.
		/// </summary>
		void Discard() {
			if (_conCentrator.connected == ConnectResult.ConnectOk) {
				_conCentrator.DisConnect(_dlmsOper);
			}
		}
		//获取电台号
		String GetCentratorNumber() {
			// Reads attribute 2 of 0.0.42.0.0.255 as a hex string and decodes it to ASCII. On a
			// non-empty result it disconnects, clears Global._connected and caches the number in
			// StrCentratorNum. Returns an empty string on any failure.
			String res = "";
			String strSerialNumber = "";
			if (_conCentrator.connected != ConnectResult.ConnectOk) {
				try {
					_conCentrator.connect(_dlmsOper, Global.commType);
				} catch (Exception e) {
					ShowStatusTextA(e.Message, en_state.en_error);
					return res;
				}
				if (_conCentrator.connected != ConnectResult.ConnectOk) {
					SmartSet.Common.Forms.DialogForm.Msg("Connect concentrator fail");
					return res;
				}
			}
			try {
				strSerialNumber = Global.GetOBISValue(_dlmsOper, "0.0.42.0.0.255", "1", 2);
				res = HexStrToASCIIStr(strSerialNumber);
			} catch (Exception e) {
				ShowStatusTextA(e.Message + "(Error Logical Device Name)", en_state.en_error);
				return res;
			}
			if (res != "") {
				if (_conCentrator.DisConnect(_dlmsOper)) {
					Global._connected = ConnectResult.NotConnected;
				}
				StrCentratorNum = res;
			} else {
				ShowStatusTextA("Error Concentrator Number!", en_state.en_error);
			}
			return res;
		}
		/// <summary>
		/// In Beryl06 mode the lookup passes a use-type id chosen by OBIS: 21 for the three
		/// billing-date objects, 98 for the schedule and 0 otherwise. Outside that mode it looks up
		/// by id and attribute alone. An empty result falls back to Global.GetDescription.
		/// </summary>
		protected virtual string GetOBISDescription(string obis, ushort classId, SByte attrIndex) {
			string s = obis;
			if (Global.IsBeryl06Version) {
				switch (obis) {
					case "0000150001FF": // List of supported billing dates
					case "0000150002FF": // List of supported billing dates
					case "0000150003FF": // List of supported billing dates
						s = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), attrIndex, 21);
						break;
					case "0001620100FF"://Schedule
						s = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), attrIndex, 98);
						break;
					default:
						s = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), attrIndex, 0);
						break;
				}
			} else {
				s = Global.GetDescriptionByIdAndAttr(obis, Convert.ToUInt16(classId), attrIndex);
			}

			if (string.IsNullOrEmpty(s)) {
				s = Global.GetDescription(_dlmsOper, obis, Convert.ToUInt16(classId));
			}
			return s;
		}

		private void DoWork1() {
			String strCentratorNo = "";
			String error = "";
			Global.autoResetEvent.Reset();
			//このDCU番号を検索開始する
			strCentratorNo = _conCentrator.DeviceNo;
			if (strCentratorNo != "") {
				// Marks meters already done, so later passes skip them; a retried meter repeats
				// its connect and both writes.
				bool[] isFinsh = new bool[spid.Count()];
				for (int f = 0; f < spid.Count(); f++) {
					isFinsh[f] = false;
				}
				// Three passes: a meter that fails twice and then succeeds gets three result rows,
				// and only the last one is true.
				for (int c = 0; c < 3; c++) {
					for (int i = 0; i < spid.Count(); i++) {
						if (!isFinsh[i]) {
							bool success = true;
							if (ConnectM(spid[i], strCentratorNo)) {
								// The same period is set on both the extender and its inner
								// LoadProfile before SetCapturePeriod writes it. A failed write
								// appends a timestamped line with the meter number to the fail
								// list under logs.
								if (SetloadCurveProfileofPowerQuality) {
									LoadProfileExtend lpe = new LoadProfileExtend();
									lpe.OBIS = "0100630102FF";
									lpe.CapturePeriod = Global.MinToSec(SetloadCurveProfileofPowerQualityValue);
									lpe.LoadProfile.oBis = "0100630102FF";
									lpe.LoadProfile.CapturePeriod = (uint)Global.MinToSec(SetloadCurveProfileofPowerQualityValue);
									if (!lpe.SetCapturePeriod(_dlmsOper, false)) {
										File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\logs\DiamodK1000FailList.txt", DateTime.Now.ToString("yyyyMMdd HHmmss_") + spid[i].meterno + "Set load curve profile of power quality fail\r\n");
										success = false;
									} else {
										ShowStatusTextA("Set load curve profile of power quality success", en_state.en_normal);
									}
								} 
								if (SetloadCurveProfileofEnergy) {
									LoadProfileExtend lpe = new LoadProfileExtend();
									lpe.OBIS = "0100630101FF";
									lpe.CapturePeriod = Global.MinToSec(SetloadCurveProfileofEnergyValue);
									lpe.LoadProfile.oBis = "0100630101FF";
									lpe.LoadProfile.CapturePeriod = (uint)Global.MinToSec(SetloadCurveProfileofEnergyValue);
									if (!lpe.SetCapturePeriod(_dlmsOper, false)) {
										File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + @"\logs\DiamodK1000FailList.txt", DateTime.Now.ToString("yyyyMMdd HHmmss_") + spid[i].meterno + "Set load curve profile of energy fail\r\n"); 
										success = false;
									} else { 
										ShowStatusTextA("Set load curve profile of energy success", en_state.en_normal);
									}
								}
							} else {
								// Only a failed connection sets this text, which is then reported
								// as the row's tip.
								error = "Conncet Fail";
								success = false;
							}
							if (success) {
								error = "";
								isFinsh[i] = true;
							}
							// Runs after every attempt, success or not, so the next meter starts
							// from a closed session.
							Discard();
							// 发送正常接收事件
							SetResultInfo(spid[i].spid, isFinsh[i], spid[i].meterno, spid[i].CommType, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), error);
							// The pause follows every attempted meter, including failed ones, and
							// is given in seconds.
							Thread.Sleep(intervalCmdTime * 1000);
						}
					}

				}
				// Called on the worker thread once all three passes are done, just before the
				// final status.
				Exportresult();
				ShowStatusTextA("Finish", en_state.en_normal);
				workThreadID = 0;
			}
		}
		#endregion
	}
}

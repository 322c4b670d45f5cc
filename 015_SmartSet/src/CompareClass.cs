/*
 * Reads a meter's configuration and active tariff over a DLMS serial connection and compares them
 * with parameters decrypted from an XML file, returning true only when MeterClass.CompareTo
 * reports zero. Each overload builds a fresh DLMSOperator, sets port, HDLC link and security
 * settings, connects, reads, and disconnects in a finally block before the comparison runs. Both
 * depend on shared Global state for keys and defaults, and both write Global.metertype as a side
 * effect. The second overload targets a different project type, takes the client MAC address from
 * the caller and also reads the meter type.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using FarsiLibrary.Win;


using BLL;
using AccessRight;
using FarsiLibrary.Utils;
using SmartSet.Common.Forms;

using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet {
    public class CompareClass {

        #region 比较表计参数
        /// <summary>
        /// 读取表计参数并与文件比较
        /// </summary>
        /// <param name="filePath">文件路径，文件的全路径</param>
        /// <param name="comPort"></param>
        /// <param name="delegateRecv"></param>
        /// <returns></returns>
        public static bool CompareMeterParameter(string filePath, int comPort, DelegateRecvState delegateRecv) {
            try {
                // checkTable starts empty and is filled from the meter, while newCheckTable is the
                // reference loaded from the file; the file is loaded before any port is opened.
                MeterClass checkTable = new MeterClass(null);
                MeterClass newCheckTable = MeterClass.DecryptMeterFromXml(filePath);
                //设置报告委托
                checkTable.onDelegateRecState = delegateRecv;
                //连接设备
                //设置电表的DLMSOperator
                DLMSOperator op = new DLMSOperator();

                // Convert.ToInt16 throws OverflowException for a port outside the short range,
                // such as 40000, before any connection is tried.
                op.GetClassDLMS.communicationParameters.CommPortParam.PortNumber = System.Convert.ToInt16(comPort);
                op.GetClassDLMS.communicationParameters.HDLCParam.Baud = 9600;
                op.GetClassDLMS.communicationParameters.HDLCParam.OpeningUsesIEC = true;
                op.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = 48;

                // Assignments after this call override whatever it sets for the same fields, while
                // the port, baud and IEC values set above can still be changed by it.
                Global.SetDLMSOperatorValue(op);
                op.GetClassDLMS.communicationParameters.AARQParam.MechanismName = "High Security";
                op.GetClassDLMS.communicationParameters.AARQParam.SenderACSERequirements = true;
                // Keys are taken from Global when this method is called, so each comparison uses
                // whatever keys are configured process-wide at that moment.
                op.GetClassDLMS.DefaultAKey = Global.sAKey;
                op.GetClassDLMS.DefaultBKey = Global.sBKey;
                op.GetClassDLMS.DefaultEKey = Global.sEKey;
                op.GetClassDLMS.DefaultMasterKey = Global.sKEK;
                op.GetClassDLMS.DefaultLlsKey = Global.GetLLSDefaultKey();
                op.GetClassDLMS.DefaultHlsKey = Global.GetHighSecurityKey();
                // The high security key serves both as the default HLS key and as the key in
                // current use.
                op.GetClassDLMS.CurrentUsingKey = Global.GetHighSecurityKey();

                op.GetClassDLMS.communicationParameters.HDLCParam.ServerAddressSize = 2;
                op.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = 1;
                op.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = 0;
                op.GetClassDLMS.communicationParameters.HDLCParam.InactivityTimeout = 20000;
                op.GetClassDLMS.communicationParameters.HDLCParam.DiscToNDMTimeout = 1000;
                op.GetClassDLMS.communicationParameters.HDLCParam.InterFrameTimeout = 40;
                op.GetClassDLMS.communicationParameters.HDLCParam.ResponseTimeout = 3000;

                op.GetClassDLMS.communicationParameters.AARQParam.ClientMaxReceivePDUSize = 65535;
                op.GetClassDLMS.ProjectType = (int)EN_ProjectType.Classic;
                op.GetClassDLMS.ProjectSubType = (int)EN_ProjectSubType.Classic_silicon;
                // Global.metertype is shared, so this assignment stays in effect for any later
                // code that reads it, and the other overload sets a different value.
                Global.metertype = EN_MeterType.Mt_DiB;
                // The client MAC is assigned again after Global.SetDLMSOperatorValue, so this
                // value holds even if that call changed it.
                op.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = 48;
                try {
                    // Configuration is read before the tariff, and a failure of either read
                    // returns false without attempting the rest; the finally block still
                    // disconnects.
                    if (op.Connected(Global.GetEncryptKey()) == ConnectResult.ConnectOk) {
                        if (!(checkTable.ReadConfiguration(op))) {
                            return false;
                        }
                        if (!(checkTable.ReadActiveTariff(op))) {
                            return false;
                        }
                    } else {
                        // The delegate is optional; when it is present, the library's error text
                        // is reported before returning false.
                        if (delegateRecv != null) {
                            delegateRecv("Connect to meter [Fail] :" + op.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                        return false;
                    }
                } catch (Exception ex) {
                    throw ex;
                } finally {
                    // Runs on every exit from the try, including the early returns, so the link is
                    // closed before the comparison and before any result reaches the caller.
                    op.DisConnected(Global.IsNeedDlmsDisconnect);
                }

                //比较文件
                int res = checkTable.CompareTo(newCheckTable);
                // Any non-zero result counts as a mismatch; the caller gets only true or false,
                // with no detail about which parameter differs.
                if (res != 0) {
                    return false;
                }

                return true;
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// 读取表计参数并与文件比较
        /// </summary>
        /// <param name="filePath">文件路径，文件的全路径</param>
        /// <param name="comPort"></param>
        /// <param name="macAddr"></param>
        /// <param name="delegateRecv"></param>
        /// <returns></returns>
        public static bool CompareMeterParameter(string filePath, int comPort, ushort macAddr, DelegateRecvState delegateRecv) {
            // Follows the same connect, read, disconnect and compare sequence as the overload
            // above, with different project settings.
            try {
                MeterClass checkTable = new MeterClass(null);
                MeterClass newCheckTable = MeterClass.DecryptMeterFromXml(filePath);
                //设置报告委托
                checkTable.onDelegateRecState = delegateRecv;
                //连接设备
                //设置电表的DLMSOperator
                DLMSOperator op = new DLMSOperator();

                op.GetClassDLMS.communicationParameters.CommPortParam.PortNumber = System.Convert.ToInt16(comPort);
                op.GetClassDLMS.communicationParameters.HDLCParam.Baud = 9600;
                op.GetClassDLMS.communicationParameters.HDLCParam.OpeningUsesIEC = true;

                Global.SetDLMSOperatorValue(op);
                op.GetClassDLMS.communicationParameters.AARQParam.MechanismName = "High Security";
                op.GetClassDLMS.communicationParameters.AARQParam.SenderACSERequirements = true;
                op.GetClassDLMS.DefaultAKey = Global.sAKey;
                op.GetClassDLMS.DefaultBKey = Global.sBKey;
                op.GetClassDLMS.DefaultEKey = Global.sEKey;
                op.GetClassDLMS.DefaultMasterKey = Global.sKEK;
                op.GetClassDLMS.DefaultLlsKey = Global.GetLLSDefaultKey();
                op.GetClassDLMS.DefaultHlsKey = Global.GetHighSecurityKey();
                op.GetClassDLMS.CurrentUsingKey = Global.GetHighSecurityKey();

                op.GetClassDLMS.communicationParameters.HDLCParam.ServerAddressSize = 2;
                op.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = 1;
                op.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = 0;
                op.GetClassDLMS.communicationParameters.HDLCParam.InactivityTimeout = 20000;
                op.GetClassDLMS.communicationParameters.HDLCParam.DiscToNDMTimeout = 1000;
                op.GetClassDLMS.communicationParameters.HDLCParam.InterFrameTimeout = 40;
                op.GetClassDLMS.communicationParameters.HDLCParam.ResponseTimeout = 3000;

                op.GetClassDLMS.communicationParameters.AARQParam.ClientMaxReceivePDUSize = 65535;
                // These settings select the IvoryHK project instead of Classic, which changes how
                // the operator is configured for this meter.
                op.GetClassDLMS.ProjectType = (int)EN_ProjectType.IvoryHK;
                op.GetClassDLMS.ProjectSubType = (int)EN_ProjectSubType.IvoryHK_silicon;
                Global.metertype = EN_MeterType.Mt_IvoryHK;
                // The caller's MAC address replaces the fixed value used by the other overload; it
                // is set after Global.SetDLMSOperatorValue, so it takes precedence.
                op.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = macAddr;
                try {
                    if (op.Connected(Global.GetEncryptKey()) == ConnectResult.ConnectOk) {
                        // The meter type is read into checkTable before its configuration; only
                        // the two checked reads below decide whether the method returns false
                        // early.
                        checkTable.ReadMeterType(op);
                        if (!(checkTable.ReadConfiguration(op))) {
                            return false;
                        }
                        if (!(checkTable.ReadActiveTariff(op))) {
                            return false;
                        }
                    } else {
                        if (delegateRecv != null) {
                            delegateRecv("Connect to meter [Fail] :" + op.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                        return false;
                    }
                } catch (Exception ex) {
                    throw ex;
                } finally {
                    // As in the first overload, this closes the link on every path out of the try
                    // before any comparison takes place.
                    op.DisConnected(Global.IsNeedDlmsDisconnect);
                }

                //比较文件
                int res = checkTable.CompareTo(newCheckTable);
                // A non-zero CompareTo result means the meter and the file differ in at least one
                // compared parameter.
                if (res != 0) {
                    return false;
                }

                return true;
            } catch (Exception ex) {
                throw ex;
            }
        }

        #endregion
    }
}

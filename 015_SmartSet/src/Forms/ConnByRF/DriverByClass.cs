/*
 * Configures a DLMSOperator for a serial-attached RF link and runs operations over it: connecting,
 * unregistering, searching for repeaters, discovering meters, transferring a file and raw
 * send/receive. Every setting is read from the ini file at Global.ConfigIniFilePath.
 * InitPhySerialPort and InitPhyDriverBy build the port and radio parameters, and
 * GetConnectDeviceNo turns a device number into a padded target address; each entry point copies
 * these into DriverByParam and then calls the operator's DriverByRFConnect. DriverByRFConnect also
 * applies association settings through SetDLMSOperatorValue. The other operations go through
 * ConnectOfDriverBy, which opens a wrap-only link that they close again on a normal return. Each
 * connect path sets Global.commType to RF, and each successful connect writes the channel back to
 * the ini as DefaultChannel.
 */
using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ConnByRF
{
    /// <summary>
    /// Static helpers with no fields of their own; all state they touch lives on the passed
    /// DLMSOperator, on Global and in the ini file.
    /// </summary>
    public class DriverByClass
    {

        
        
        /// <summary>
        /// 初始化物理参数
        /// </summary>
        static PhysicalParameterSerialPort InitPhySerialPort(IniFile inifile)
        {
            // Missing keys fall back to 115200 baud, COM1, 100 for the inter-frame read timeout
            // and 12000 for the response timeout. The port number is read as an integer and
            // prefixed, so a key value of 3 gives "COM3".
            return new PhysicalParameterSerialPort()
            {
                BaudRate = inifile.ReadInteger(Global.DriverBySec, "Baudrate", 115200),
                ReadTimeout = inifile.ReadInteger(Global.DriverBySec, "InterFrameTimeout", 100),
                PortName = "COM" + inifile.ReadInteger(Global.DriverBySec, Global.ComPortIdent, 1).ToString(),
                TimeOut = inifile.ReadInteger(Global.DriverBySec,"ResponseTimeout",12000)
            };
        }

        /// <summary>
        /// 初始化DriverBy参数
        /// </summary>
        static PhysicalParameterDriverBy InitPhyDriverBy(IniFile inifile)
        {
            // SF, BW, TH and TL are read as strings and converted with Convert.ToByte, so
            // non-numeric text or a value above 255 throws rather than falling back to the
            // default; Frequency likewise must fit a UInt32. DelfaltChannel starts from
            // DefaultChannel, which the connect paths write back after success. Addresses, IsDcu
            // and IsNeedDlmsConn are not set here; each caller fills them.
            return new PhysicalParameterDriverBy()
            {
                DriverByTimeOut = inifile.ReadInteger(Global.DriverBySec, "DriverByTimeout", 15000),
                DelfaltChannel = inifile.ReadInteger(Global.DriverBySec, "DefaultChannel", 0),
                SF = Convert.ToByte(inifile.ReadString(Global.DriverBySec, "SF", "7")),
                BW = Convert.ToByte(inifile.ReadString(Global.DriverBySec, "BW", "2")),
                TH = Convert.ToByte(inifile.ReadString(Global.DriverBySec, "TH", "60")),
                TL = Convert.ToByte(inifile.ReadString(Global.DriverBySec, "TL", "3")),
                Frequency = Convert.ToUInt32(inifile.ReadString(Global.DriverBySec, "Frequency", "915400000"))
            };
        }


        /// <summary>
        /// Applies association settings: context name and security control byte, calling AE
        /// qualifier, authentication algorithm, conformance block, calling AP title and client
        /// maximum receive PDU size. DriverByRFConnect calls it after setting the link parameters
        /// and before connecting.
        /// </summary>
        private static void SetDLMSOperatorValue(DLMSOperator dlmsOper, IniFile inifile)
        {
            if (inifile.ReadBool(Global.SecuritySetupSec, "ApplicationContextName", false))
            {
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LNC";
                // With the flag set, the security control byte is 0x30 with the suite id in its
                // low nibble: suite 1 gives 0x31 and suite 2 gives 0x32. Any other id, including a
                // negative one, falls back to 0x30.
                switch (inifile.ReadInteger(Global.SecuritySetupSec, "SecuritySuiteId", 0))
                {
                    case 0:
                        dlmsOper.GetClassDLMS.SC_SecurityControl = 0x30;
                        break;
                    case 1:
                        dlmsOper.GetClassDLMS.SC_SecurityControl = 0x31;
                        break;
                    case 2:
                        dlmsOper.GetClassDLMS.SC_SecurityControl = 0x32;
                        break;
                    default:
                        dlmsOper.GetClassDLMS.SC_SecurityControl = 0x30;
                        break;
                }
            }
            else
            {
                // Without the flag the context name is "LN" and the control byte is cleared to
                // 0x00, and SecuritySuiteId is never read.
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LN";
                dlmsOper.GetClassDLMS.SC_SecurityControl = 0x00;
            }

            // The qualifier is also kept in Global.CallingAeQualifier, so any code reading that
            // global sees the value used for this association.
            Global.CallingAeQualifier = inifile.ReadString(Global.SecuritySetupSec, "CallingAeQualifier", "");
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.CallingAeQualifier = Global.CallingAeQualifier;//呼叫者品质

            int nAlgorithm = inifile.ReadInteger(Global.SecuritySetupSec, "AlgorithmType", 4);
            // A value outside 1..6 leaves AlgorithmType as it already was on the operator. The
            // default of 4 selects AT_SHA256.
            switch (nAlgorithm)
            {
                case 1:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_GMAC;
                    break;
                case 2:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_MD5;
                    break;
                case 3:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_SHA1;
                    break;
                case 4:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_SHA256;
                    break;
                case 5:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_ECDSA;
                    break;
                case 6:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.KAP;
                    break;
            }


            dlmsOper.GetClassDLMS.ConformanceBlock = inifile.ReadString(Global.SecuritySetupSec, "ConformanceBlock", "");
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.CallingApTitle = inifile.ReadString(Global.SecuritySetupSec, "SystemTitle", "0000000000000000");
            // This key is read from the DriverBy section, not the security section, with a default
            // of 128. Convert.ToUInt16 throws on non-numeric text or on a value above 65535.
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ClientMaxReceivePDUSize =Convert.ToUInt16( inifile.ReadString(Global.DriverBySec, "ClientMaxReceivePDUSize", "128"));
        }

        


        /// <summary>
        /// Opens a full RF connection to a concentrator, meter or repeater and returns the
        /// library's ConnectResult. devAddr becomes both the wrap destination and the HDLC lower
        /// MAC address, with the upper MAC fixed at 1; the client MAC from Global.userman serves as
        /// wrap source and HDLC client address. The device type then chooses the radio target
        /// addresses, the connect object and whether wrap or HDLC framing is used.
        /// </summary>
        internal static ConnectResult DriverByRFConnect(DLMSOperator dlmsOper, EN_DeviceType deviceType, string DeviceNo, ushort devAddr,Configure.DeviceClass parentDevice)
        {
            // One IniFile object serves the whole call, so the helpers and the channel write-back
            // all use the same file.
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                Global.commType = EN_CommType.ct_RF;
                PhysicalParameterSerialPort phySerialPort = InitPhySerialPort(inifile);
                ProtocolParameterWrap protoWrap = new ProtocolParameterWrap();
                protoWrap.DestinedAddr = devAddr;
                protoWrap.SourceAddr = Convert.ToUInt16(Global.userman.clientMacAddr);

                ProtocolParameterHDLC protHdlc = new ProtocolParameterHDLC();
                protHdlc.ClientMacAddress = Convert.ToInt32(Global.userman.clientMacAddr);
                protHdlc.UseIEC = false;
                protHdlc.ServerAddressSize = inifile.ReadInteger(Global.DriverBySec, "ServerAddressSize", 4);
                protHdlc.ServerUpperMACAddressValue = 1;
                protHdlc.ServerLowerMACAddressValue = (int)devAddr;


                PhysicalParameterDriverBy phyDriverBy = InitPhyDriverBy(inifile);
                EN_DriverByConnObject connObj = EN_DriverByConnObject.DriverBy;
                EN_DriverByConnType connType = EN_DriverByConnType.ConnByWrap;

                // Framing is chosen per device type: concentrators default to HDLC
                // (ConnectToDcuProtocol 1) and meters to wrap (ConnectToMeterProtocol 0); any
                // nonzero value picks HDLC. Types not listed keep the DriverBy object, wrap
                // framing and the addresses InitPhyDriverBy left unset.
                switch (deviceType)
                {
                    case EN_DeviceType.dt_Concentrator:
                        // A concentrator is addressed as the DCU with an all-zero end address, and
                        // a DLMS association is requested.
                        phyDriverBy.DcuAddress = GetConnectDeviceNo( DeviceNo);
                        phyDriverBy.EndAddress = "0000000000000000";
                        phyDriverBy.IsDcu = true;
                        phyDriverBy.IsNeedDlmsConn = true;
                        connObj = EN_DriverByConnObject.Object_Dcu;
                        connType = inifile.ReadInteger(Global.DriverBySec, "ConnectToDcuProtocol", 1) == 0 ? EN_DriverByConnType.ConnByWrap : EN_DriverByConnType.ConnByHDLC;
                        break;
                    case EN_DeviceType.dt_Meter:
                        connObj = EN_DriverByConnObject.Object_Meter;
                        connType = inifile.ReadInteger(Global.DriverBySec, "ConnectToMeterProtocol", 0) == 0 ? EN_DriverByConnType.ConnByWrap : EN_DriverByConnType.ConnByHDLC;
                        // For a meter, the radio target depends on its parent. Under a
                        // concentrator the link goes to the parent as DCU; under another parent
                        // type the parent's number becomes the end address; with no parent the
                        // meter's own number does. Every branch requests a DLMS association, and
                        // the meter itself is reached through devAddr in the wrap and HDLC
                        // parameters.
                        if (parentDevice != null)
                        {
                            if (parentDevice.DeviceType == EN_DeviceType.dt_Concentrator)
                            {
                                phyDriverBy.DcuAddress = GetConnectDeviceNo(parentDevice.DeviceNo);
                                phyDriverBy.EndAddress = "0000000000000000";
                                phyDriverBy.IsDcu = true;
                                phyDriverBy.IsNeedDlmsConn = true;
                            }
                            else
                            {
                                phyDriverBy.DcuAddress = "0000000000000000";
                                phyDriverBy.EndAddress = GetConnectDeviceNo(parentDevice.DeviceNo);
                                phyDriverBy.IsDcu = false;
                                phyDriverBy.IsNeedDlmsConn = true;
                            }
                        }
                        else
                        {
                            phyDriverBy.DcuAddress = "0000000000000000";
                            phyDriverBy.EndAddress = GetConnectDeviceNo(DeviceNo);
                            phyDriverBy.IsDcu = false;
                            phyDriverBy.IsNeedDlmsConn = true;
                        }
                        break;
                    // A repeater is reached at the radio level only. No DLMS association is
                    // opened, and the connect object stays DriverBy.
                    case EN_DeviceType.dt_Repeater:
                        connObj = EN_DriverByConnObject.DriverBy;
                        phyDriverBy.DcuAddress = "0000000000000000";
                        phyDriverBy.EndAddress = GetConnectDeviceNo(DeviceNo);
                        phyDriverBy.IsDcu = false;
                        phyDriverBy.IsNeedDlmsConn = false;
                        break;
                    default:
                        break;
                }

                // All six parameter groups are replaced before the connect, so addressing left on
                // this operator by an earlier call is overwritten.
                dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.PhysicalParameterSerialPort = phySerialPort;
                dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.PhysicalParameterDriverBy = phyDriverBy;
                dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.ProtocolParameterWrap = protoWrap;
                dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.ProtocolParameterHDLC = protHdlc;
                dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.DriverByConnObject = connObj;
                dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.DriverByConnType = connType;

                // Association settings go in after the link parameters, so they are in place when
                // DriverByRFConnect runs.
                SetDLMSOperatorValue(dlmsOper, inifile);

                ConnectResult ret = dlmsOper.DriverByRFConnect();
                // Only a successful connect persists the channel. The value written is
                // DelfaltChannel as held on the parameters after the connect returns, so the next
                // InitPhyDriverBy starts from it.
                if (ret == ConnectResult.ConnectOk)
                {
                    inifile.WriteString(Global.DriverBySec, "DefaultChannel", dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.PhysicalParameterDriverBy.DelfaltChannel.ToString());
                }
                return ret;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// 不管是主动上报还是使用扫描，连接集中器目标地址是”GARRONO“+后跟集中器的地址前补0至13位，如KFM0000053166178
        /// </summary>
        static string GetConnectDeviceNo(string DeviceNo)
        {
            // An empty or whitespace-only number yields sixteen F characters instead of a prefixed
            // address.
            if (string.IsNullOrEmpty(DeviceNo.Trim()))
            {
                return "FFFFFFFFFFFFFFFF";
            }
            string tmpDeviceNo=DeviceNo;

            //如果原设备编号为KFM编号，则需要先将原来的前缀去掉再重新生成连接编号
            if (DeviceNo.ToUpper().StartsWith("GARRONO"))
            {
                tmpDeviceNo = DeviceNo.Substring(3);
            }
            //去掉前缀后的设备编号，如果不足13位，则前补零。
            if (tmpDeviceNo.Trim().Length < 13)
            {
                tmpDeviceNo = tmpDeviceNo.PadLeft(13, '0');
            }
            //加上“GARRONO”前缀生成连接编号
            tmpDeviceNo = "GARRONO" + tmpDeviceNo;

            // Traced: "12345" is padded to "0000000012345" and returned as "GARRONO0000000012345",
            // twenty characters. "99", used by the transfer and send/receive paths, becomes
            // "GARRONO0000000000099". A number of 13 or more characters is kept whole.
            return tmpDeviceNo;
        }
        


        /// <summary>
        /// Takes a concentrator offline: it opens a wrap-only link to the DCU without a DLMS
        /// association and then calls Unregister_RF. Unlike the other operations it throws when the
        /// connect fails rather than returning false. It does not set the wrap or HDLC parameter
        /// groups or call SetDLMSOperatorValue, so whatever the operator already holds stays.
        /// </summary>
        internal static bool DriverByRF_UnregisterOfDCU(DLMSOperator dlmsOper, string DeviceNo)
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {                
                Global.commType = EN_CommType.ct_RF;
                PhysicalParameterSerialPort phySerialPort = InitPhySerialPort(inifile);
                PhysicalParameterDriverBy phyDriverBy = InitPhyDriverBy(inifile);
                phyDriverBy.DcuAddress = GetConnectDeviceNo(DeviceNo);
                phyDriverBy.EndAddress = "0000000000000000";
                phyDriverBy.IsDcu = true;
                phyDriverBy.IsNeedDlmsConn = false;
                // Framing follows ConnectToDcuProtocol as in DriverByRFConnect: the default 1
                // gives HDLC and 0 gives wrap.
                EN_DriverByConnType connType = inifile.ReadInteger(Global.DriverBySec, "ConnectToDcuProtocol", 1) == 0 ? EN_DriverByConnType.ConnByWrap : EN_DriverByConnType.ConnByHDLC;
                dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.PhysicalParameterSerialPort = phySerialPort;
                dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.PhysicalParameterDriverBy = phyDriverBy;
                dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.DriverByConnType = connType;
                dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.DriverByConnObject = EN_DriverByConnObject.Object_OnlyWrap;
                
                ConnectResult ret = dlmsOper.DriverByRFConnect();
                if (ret == ConnectResult.ConnectOk)
                {
                    inifile.WriteString(Global.DriverBySec, "DefaultChannel", dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.PhysicalParameterDriverBy.DelfaltChannel.ToString());
                }
                else
                {
                    throw new Exception("DriverBy Connect Failed");
                }
                
                // Here the unregister interval and retry count are fixed at 1000 and 3, while the
                // wait time comes from WaitTimeAfterUnregister with a default of 60.
                phyDriverBy.EndAddress = "FFFFFFFFFFFFFFFF";
                int waitTimeAfterUnregister = inifile.ReadInteger(Global.DriverBySec, "WaitTimeAfterUnregister", 60);
                return dlmsOper.GetClassDLMS._classDLMS.Unregister_RF(waitTimeAfterUnregister, 1000, 3);
              
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
            finally
            {
                inifile = null;
            }
        }

        

        /// <summary>
        /// Shared setup for the wrap-only operations. It closes any open connection, targets
        /// DeviceNo as the end address with an all-zero DCU address, forces wrap framing and the
        /// OnlyWrap object without a DLMS association, and connects. It returns true and saves the
        /// channel only on ConnectOk; its callers then run one command and disconnect. No
        /// association settings are applied on this path.
        /// </summary>
        static bool ConnectOfDriverBy(IniFile inifile, DLMSOperator dlmsOper, string DeviceNo)
        {
            if (dlmsOper.GetClassDLMS._classDLMS.DeviceConnected)
            {
                dlmsOper.DeviceDisconnect();
            }
            Global.commType = EN_CommType.ct_RF;
            PhysicalParameterSerialPort phySerialPort = InitPhySerialPort(inifile);
            PhysicalParameterDriverBy phyDriverBy = InitPhyDriverBy(inifile);
            phyDriverBy.DcuAddress = "0000000000000000";
            phyDriverBy.EndAddress = GetConnectDeviceNo(DeviceNo);
            phyDriverBy.IsDcu = false;
            phyDriverBy.IsNeedDlmsConn = false;
            dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.PhysicalParameterSerialPort = phySerialPort;
            dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.PhysicalParameterDriverBy = phyDriverBy;
            dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.DriverByConnType = EN_DriverByConnType.ConnByWrap;
            dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.DriverByConnObject = EN_DriverByConnObject.Object_OnlyWrap;
            ConnectResult ret = dlmsOper.DriverByRFConnect();
            if (ret == ConnectResult.ConnectOk)
            {
                inifile.WriteString(Global.DriverBySec, "DefaultChannel", dlmsOper.GetClassDLMS.communicationParameters.DriverByParam.PhysicalParameterDriverBy.DelfaltChannel.ToString());
                return true;
            }
            return false;
        }
        /// <summary>
        /// Unregisters device DeviceNo over a wrap-only link. The interval and retries come from
        /// RFUnRegisterIntervalTime (default 1000) and RFUnRegisterRetryTimes (default 3), unlike
        /// the fixed values in DriverByRF_UnregisterOfDCU. A failed connect returns false;
        /// otherwise the Unregister_RF result is returned after disconnecting.
        /// </summary>
        internal static bool UnRegisterOfRF(DLMSOperator dlmsOper, string DeviceNo)
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                if (!ConnectOfDriverBy(inifile,dlmsOper,DeviceNo))
                {
                    return false;
                }
                int waitTimeAfterUnregister = inifile.ReadInteger(Global.DriverBySec, "WaitTimeAfterUnregister", 60);
                int intervalTime = inifile.ReadInteger(Global.DriverBySec, "RFUnRegisterIntervalTime", 1000);
                int retryTime = inifile.ReadInteger(Global.DriverBySec, "RFUnRegisterRetryTimes", 3);
                bool bflag= dlmsOper.GetClassDLMS._classDLMS.Unregister_RF(waitTimeAfterUnregister, intervalTime, retryTime);


                dlmsOper.DeviceDisconnect();
                return bflag;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Sends the meter unregister command through repeater DeviceNo, using HDLC addressing from
        /// the discover-meter section with defaults of size 4, upper MAC 1, lower MAC 0x3fff and
        /// client MAC 1. True only means the connect succeeded and the call returned without
        /// throwing; it carries no result from UnRegisterMeterByRepeater.
        /// </summary>
        internal static bool UnRegisterMeterHDLC(DLMSOperator dlmsOper, string DeviceNo)
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                if (!ConnectOfDriverBy(inifile, dlmsOper, DeviceNo))
                {
                    return false;
                }
                int serverAddressSize = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcServerAddressSize", 4);
                int serverUpperMACAddressValue = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcServerUpperMACAddress", 1);
                int serverLowerMACAddressValue = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcServerLowerMACAddress", 0x3fff);
                int clientMacAddress = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterMeter_HdlcClientMACAddress", 0x01);
                ProtocolParameterHDLC hdlcParam = new ProtocolParameterHDLC();
                hdlcParam.ClientMacAddress = clientMacAddress;
                hdlcParam.UseIEC = false;
                hdlcParam.ServerAddressSize = serverAddressSize;
                hdlcParam.ServerUpperMACAddressValue = serverUpperMACAddressValue;
                hdlcParam.ServerLowerMACAddressValue = serverLowerMACAddressValue;
                // These two keys are shared with DiscoverMeterByRepeater, which defaults the
                // interval to 2000 instead of 1000 when UnRegisterIntervalTime is absent.
                int intervalTime = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterIntervalTime", 1000);
                int retryTime = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterRetryTimes", 3);             
                dlmsOper.GetClassDLMS._classDLMS.UnRegisterMeterByRepeater(hdlcParam,
                    intervalTime, retryTime);
                dlmsOper.DeviceDisconnect();
                return true;
            }
            catch (Exception ex) 
            {
                
                throw ex;
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Runs the library's FindRepeater over a wrap-only link to DeviceNo, passing lstRepeater
        /// by ref so the library call can fill or replace it. If the connect fails, the list is
        /// left as the caller passed it and false is returned.
        /// </summary>
        internal static bool FindRepeater(DLMSOperator dlmsOper, string DeviceNo,ref List<string> lstRepeater)
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                if (!ConnectOfDriverBy(inifile, dlmsOper, DeviceNo))
                {
                    return false;
                }
                int responseTimeout = inifile.ReadInteger(Global.DriverBySec, "FindRepeaterResponseTimeout", 30000);
                int retryTimes = inifile.ReadInteger(Global.DriverBySec, "FindRepeaterRetryTimes", 3);
                bool retValue= dlmsOper.GetClassDLMS._classDLMS.FindRepeater(ref lstRepeater,responseTimeout, retryTimes);
                dlmsOper.DeviceDisconnect();
                return retValue;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                inifile = null;
            }
        }


        /// <summary>
        /// Transfers fileBuffer to fixed device number "99" and returns the library's result.
        /// VerBefore and VerAfter are passed by ref straight into the library call.
        /// </summary>
        internal static bool DriverByTransfer(DLMSOperator dlmsOper, byte[] fileBuffer, ref string VerBefore, ref string VerAfter)
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {                
                if (!ConnectOfDriverBy(inifile, dlmsOper, "99"))
                {
                    return false;
                }
                // TransferSize is read as an integer and converted with Convert.ToByte, so a
                // configured value above 255 throws OverflowException.
                byte tranSize = Convert.ToByte(inifile.ReadInteger(Global.DriverBySec, "TransferSize", 128));
                bool retValue = dlmsOper.GetClassDLMS._classDLMS.DriverByTransfer(fileBuffer, ref VerBefore, ref VerAfter, tranSize);
                dlmsOper.DeviceDisconnect();
                return retValue;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Sends one raw buffer to device "99" and returns the library's reply bytes. Null here
        /// means the link could not be opened; anything the library returns is passed on unchanged.
        /// </summary>
        internal static byte[] DriverBySendAndRecv(DLMSOperator dlmsOper, byte[] sendbuf)
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                if (!ConnectOfDriverBy(inifile, dlmsOper, "99"))
                {
                    return null;
                }

                byte[] retValue = dlmsOper.GetClassDLMS._classDLMS.DriverBySendAndRecv(sendbuf);
                dlmsOper.DeviceDisconnect();
                return retValue;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// 指定中继设备搜表
        /// </summary>
        /// <param name="DeviceNo">指定中继设备编号</param>
        internal static bool DiscoverMeterByRepeater(DLMSOperator dlmsOper, string DeviceNo,ref List<string> lstMeter)
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {              
                // The list is replaced first, so a caller whose connect fails gets an empty list
                // rather than its old contents.
                lstMeter = new List<string>();
                if (!ConnectOfDriverBy(inifile, dlmsOper, DeviceNo))
                {
                    return false;
                }
                // Discovery HDLC defaults differ from UnRegisterMeterHDLC: address size 2, lower
                // MAC 0x100 and client MAC 102, with upper MAC 1 in both.
                int serverAddressSize = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcServerAddressSize", 2);
                int serverUpperMACAddressValue = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcServerUpperMACAddress", 1);
                int serverLowerMACAddressValue = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcServerLowerMACAddress", 0x100);
                int clientMacAddress = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeter_HdlcClientMACAddress", 102);
                ProtocolParameterHDLC hdlcParam = new ProtocolParameterHDLC();
                hdlcParam.ClientMacAddress = clientMacAddress;
                hdlcParam.UseIEC = false;
                hdlcParam.ServerAddressSize = serverAddressSize;
                hdlcParam.ServerUpperMACAddressValue = serverUpperMACAddressValue;
                hdlcParam.ServerLowerMACAddressValue = serverLowerMACAddressValue;

                //搜表前是否先自动执行离线操作
                if (inifile.ReadBool(Global.DriverByDiscoverMeterSec, "IsAutoUnRegisterBeforeDiscover", false))
                {
                    // The optional unregister runs on the same link with the same HDLC parameters
                    // as the discovery after it, and its outcome does not affect what follows.
                    int intervalTime = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterIntervalTime", 2000);
                    int retryTime = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "UnRegisterRetryTimes", 3);
                    dlmsOper.GetClassDLMS._classDLMS.UnRegisterMeterByRepeater(hdlcParam,
                        intervalTime, retryTime);
                }
                // These use plain casts rather than Convert, so there is no range check. In an
                // unchecked context a configured 300 becomes 44 for the byte, and 70000 becomes
                // 4464 for the ushort.
                byte inPduOfResponseProbability = (byte)inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "InPduOfResponseProbability", 100);
                ushort inPduOfAllowedTimeSlots = (ushort)inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "InPduOfAllowedTimeSlots", 20);
                int discoverResponseTimeout = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeterResponseTimeout", 6000);
                int discoverRetryTimes = inifile.ReadInteger(Global.DriverByDiscoverMeterSec, "DiscoverMeterRetryTimes", 3);
                //发送搜表命令
                dlmsOper.GetClassDLMS._classDLMS.DiscoverMeterByRepeater(hdlcParam, out lstMeter, discoverResponseTimeout, discoverRetryTimes,
                     inPduOfResponseProbability, inPduOfAllowedTimeSlots);
                

                // True is returned whenever discovery returns without throwing, so true does not
                // imply lstMeter has entries.
                dlmsOper.DeviceDisconnect();
                return true;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
            finally
            {
                inifile = null;
            }
            
        }

        /// <summary>
        /// 根据电能表表号获取电能表的MAC地址
        /// </summary>
        /// <param name="MeterNo">表号</param>
        /// <param name="bHex">是否返回十六进制</param>
        /// <returns>默认返回十进制地址</returns>
        internal static string GetMeterAddressByMeterNo(string MeterNo, bool bHex = false)
        {
            // Builds a meter MAC address from a meter number. The number's decimal digits are
            // joined into one value; its low 32 bits are kept, then its low 13 bits, and 4096
            // (0x1000) is added. Results therefore run from 4096 to 12287 (0x1000 to 0x2FFF).
            // Example: "AB12345" keeps 12345, whose low 13 bits are 4153, giving 8249, or "2039"
            // with bHex.
            string address = "";
            try
            {
                // A null or empty number yields "4096", the base address with zero offset, in
                // decimal form.
                if (String.IsNullOrEmpty(MeterNo))
                {
                    int value = Convert.ToInt32("1000", 16);
                    address = value.ToString();
                    return address;
                }

                String strTmp = String.Empty;
                while (!String.IsNullOrEmpty(MeterNo))
                {
                    byte temp = 0x00;
                    // Each character is parsed on its own, so letters and separators are dropped
                    // and only the digits 0-9 are appended; "A1-2" gives "12".
                    if (Byte.TryParse(MeterNo.Substring(0, 1), out temp))
                    {
                        strTmp += temp;
                    }
                    MeterNo = MeterNo.Substring(1);
                }
                // Formatting as X16 and taking Substring(8) keeps the last eight hex digits, which
                // are the low 32 bits. An empty digit string, or a value past UInt64.MaxValue,
                // makes Convert.ToUInt64 throw.
                String val = Convert.ToUInt32(Convert.ToUInt64(strTmp).ToString("X16").Substring(8), 16).ToString();
                String strBin = Convert.ToString(Convert.ToInt64(val), 2).PadLeft(13, '0');
                // Padding to 13 binary digits and keeping the last 13 leaves only the low 13 bits.
                // 12345 is 11000000111001 in binary, which becomes 1000000111001, i.e. 4153.
                val = strBin.Substring(strBin.Length - 13, 13).ToString();


                uint final = Convert.ToUInt32(val, 2) + 4096;

                if (bHex)
                {
                    // X4 gives four uppercase hex digits, so 8249 becomes "2039".
                    address = final.ToString("X4");
                    return address;
                }

                address = final.ToString();

            }
            catch (Exception exp)
            {
                // Any exception's message is returned as the result instead of being thrown. A
                // number with no digits, for example, returns the message from the failed UInt64
                // conversion.
                address = exp.Message.ToString();
            }
            return address;
        }

    }
}

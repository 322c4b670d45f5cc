/*
 * Wraps one ClassDLMS and a DLMSService built on it, so callers use a single object to open links,
 * exchange raw or XML PDUs, cipher and decipher APDUs, and close links. Most methods forward
 * straight to ClassDLMS or to its _classDLMS member. The connect variants first choose a
 * communication type, and several also copy this object's PublicAddress and ClientType into
 * ClassDLMS. The flag, string and DataSet properties read and write static ClassDLMS members, so
 * every operator in the process shares their values. Callers set PublicAddress and ClientType,
 * connect, exchange data, then call DisConnected or the matching disconnect method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    public class DLMSOperator
    {
        private static object obj = new object();
        /// <summary>
        /// Both objects are created together, and the service is given this same ClassDLMS, so
        /// calls through either property act on one underlying link.
        /// </summary>
        public DLMSOperator()
        {
            this._dlms = new ClassDLMS();
            this._dlmsservice = new DLMSService(this._dlms);
        }

        /// <summary>
        /// Returns the service built in the constructor; no member shown here replaces it.
        /// </summary>
        public DLMSService GetDLMSService
        {
            get
            {
                return _dlmsservice;
            }
        }

        public ClassDLMS GetClassDLMS
        {
            get
            {
                return _dlms;
            }
        }

        private ClassDLMS _dlms;

        private DLMSService _dlmsservice;

        /// <summary>
        /// This property and the ones after it pass straight through to static ClassDLMS members.
        /// Setting one on any operator changes it for every ClassDLMS in the process, not only for
        /// this instance.
        /// </summary>
        public Boolean bProfileClockStatus
        {
            set { ClassDLMS.bProfileClockStatus = value; }
            get { return ClassDLMS.bProfileClockStatus; }
        }
        public Boolean bProfileClockDeviation
        {
            set { ClassDLMS.bProfileClockDeviation = value; }
            get { return ClassDLMS.bProfileClockDeviation; }
        }
        public Boolean bReadFrameCounterWhenPublicConn
        {
            set { ClassDLMS.bReadFrameCounterWhenPublicConn = value; }
            get { return ClassDLMS.bReadFrameCounterWhenPublicConn; }
        }
        public string bReadFrameCounterOBIS
        {
            set { ClassDLMS.bReadFrameCounterOBIS = value; }
            get { return ClassDLMS.bReadFrameCounterOBIS; }
        }
        public Boolean? bSerialNumberOctstring
        {
            set { ClassDLMS.bSerialNumberOctstring = value; }
            get { return ClassDLMS.bSerialNumberOctstring; }
        }

        public bool bGetMeterKeysFromHES
        {
            set { ClassDLMS.bGetMeterKeysFromHES = value; }
            get { return ClassDLMS.bGetMeterKeysFromHES; }
        }

        public bool bActionFrameCounter
        {
            set { ClassDLMS.bActionFrameCounter = value; }
            get { return ClassDLMS.bActionFrameCounter; }
        }
        public string FrameCounterObisHex
        {
            set { ClassDLMS.FrameCounterObisHex = value; }
            get { return ClassDLMS.FrameCounterObisHex; }
        }

        public bool bBatchTool
        {
            set { ClassDLMS.bBatchTool = value; }
            get { return ClassDLMS.bBatchTool; }
        }

        public bool IsLoadKeyByUser
        {
            set { ClassDLMS.IsLoadKeyByUser = value; }
            get { return ClassDLMS.IsLoadKeyByUser; }
        }

        public DataSet dsBatchToolKey
        {
            set { ClassDLMS.dsBatchToolKey = value; }
            get { return ClassDLMS.dsBatchToolKey; }
        }

        /// <summary>
        /// PublicAddress and ClientType are copied into ClassDLMS just before Open. A later change
        /// to those fields on this object only takes effect at the next connect call that copies
        /// them.
        /// </summary>
        public ConnectResult Connected(byte[] encryptKey)
        {
            _dlms.PublicAddress = this.PublicAddress;
            _dlms.ClientType = this.ClientType;
            return _dlms.Open(encryptKey);
        }

        /// <summary>
        /// Runs only the HDLC stage on _classDLMS. Unlike Connected, it copies no address fields,
        /// so it uses whatever ClassDLMS already holds.
        /// </summary>
        public ConnectResult HdlcConnect()
        {
            return _dlms._classDLMS.HdlcConnect();
        }

        public ConnectResult DlmsConnect()
        {
            return _dlms.DlmsConnect();
        }

        public string DlmsConnect_GetXMLorPDU(byte[] ctos, byte[] dekBuf, bool bGetXml)
        {
            return _dlms.DlmsConnect_GetXMLorPDU(ctos, dekBuf, bGetXml);
        }

        /// <summary>
        /// Hands the generated request out through the ref sendInfo and reports success as a bool,
        /// while DlmsConnect_GetXMLorPDU returns its string directly.
        /// </summary>
        public bool Identification_GetXMLorPDU(bool bXml, ref string sendInfo)
        {
            return _dlms._classDLMS.Identification_GetXMLorPDU(bXml, ref sendInfo);
        }

        /// <summary>
        /// The reply is written into recvInfo by reference, and the ConnectResult reports the
        /// outcome.
        /// </summary>
        public ConnectResult DlmsConnect_SendXMLorPDU(string sendInfo, bool bXml, ref string recvInfo)
        {
            return _dlms._classDLMS.DlmsConnect_SendXMLorPDU(sendInfo, bXml, ref recvInfo);
        }

        public bool Identification_SendXMLorPDU(string sendInfo, bool bXml, ref string recvInfo)
        {
            return _dlms._classDLMS.Identification_SendXMLorPDU(sendInfo, bXml, ref recvInfo);
        }

        /// <summary>
        /// One overload passes isContainReason through, and the other calls the parameterless form
        /// on _classDLMS.
        /// </summary>
        public void DlmsDisconnect(bool isContainReason)
        {
            _dlms._classDLMS.DlmsDisconnect(isContainReason);
        }

        public void DlmsDisconnect()
        {
            _dlms._classDLMS.DlmsDisconnect();
        }

        public void HdlcDisConnect()
        {
            _dlms._classDLMS.HdlcDisconnect();
        }

        /// <summary>
        /// Closes ClassDLMS first, passing needDlmsDisconnect (false by default); that step is
        /// skipped only when _dlms is null. The service is closed in every case.
        /// </summary>
        public void DisConnected(bool needDlmsDisconnect = false)
        {
            if (_dlms != null)
            {
                _dlms.Close(needDlmsDisconnect);
            }
            _dlmsservice.Close();
        }

        /// <summary>
        /// Fixes communication type 1 on _classDLMS before connecting with encryptKey.
        /// PublicAddress and ClientType are not copied here.
        /// </summary>
        public ConnectResult ConnectServer(byte[] encryptKey)
        {
            _dlms._classDLMS.SetCommunicationType(1);
            return _dlms._classDLMS.ConnectServer(encryptKey);
        }

        public List<ConInfo> GetOnlineServer()
        {
            return _dlms._classDLMS.GetOnlineServer();
        }

        /// <summary>
        /// Copies the address fields, fixes communication type 3, then connects. All three settings
        /// are in place before DeviceConnect runs.
        /// </summary>
        public ConnectResult RemoteDcuConnect()
        {
            _dlms.PublicAddress = this.PublicAddress;
            _dlms.ClientType = this.ClientType;
            _dlms._classDLMS.SetCommunicationType(3);
            return _dlms.DeviceConnect();
        }

        /// <summary>
        /// Copies the address fields but sets no communication type, so the type chosen by an
        /// earlier call still applies.
        /// </summary>
        public ConnectResult DeviceConnect()
        {
            _dlms.PublicAddress = this.PublicAddress;
            _dlms.ClientType = this.ClientType;
            return _dlms.DeviceConnect();
        }

        /// <summary>
        /// Passes true to DeviceDisconnect. GprsDirectlyDisconnect makes the same call, and so does
        /// CGIDeviceDisconnect, which discards the result.
        /// </summary>
        public bool DeviceDisconnect()
        {
            return _dlms._classDLMS.DeviceDisconnect(true);
        }

        public bool DisconnectServer()
        {
            return _dlms._classDLMS.ServerDisconect();
        }

        public void ResetConnectStatus()
        {
            _dlms._classDLMS.ResetConnectStatus();
        }

        public ConnectResult GprsDirectlyConnect()
        {
            try
            {
                // Fixes communication type 2, then connects without refreshing PublicAddress or
                // ClientType. Any exception is rethrown to the caller.
                _dlms._classDLMS.SetCommunicationType(2);
                return _dlms.DeviceConnect();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 连接表计进行电表升级
        /// </summary>
        /// <returns></returns>
        public ConnectResult GprsHDLCConnect()
        {
            try
            {
                // Communication type 5; otherwise the same steps as GprsDirectlyConnect.
                _dlms._classDLMS.SetCommunicationType(5);
                return _dlms.DeviceConnect();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 通过驱动直抄集中器
        /// </summary>
        /// <returns></returns>
        public ConnectResult DriverByRFConnect()
        {
            try
            {
                // Communication type 6; otherwise the same steps as GprsDirectlyConnect.
                _dlms._classDLMS.SetCommunicationType(6);
                return _dlms.DeviceConnect();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 通过加密狗抄集中器
        /// </summary>
        /// <returns></returns>
        public ConnectResult HDLCDongleConnect()
        {
            try
            {
                // Communication type 7; otherwise the same steps as GprsDirectlyConnect.
                _dlms._classDLMS.SetCommunicationType(7);
                return _dlms.DeviceConnect();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public bool GprsDirectlyDisconnect()
        {
            return _dlms._classDLMS.DeviceDisconnect(true);
        }

        /// <summary>
        /// Defaults to 0. Only Connected, RemoteDcuConnect, DeviceConnect and CGIDeviceConnect copy
        /// it into ClassDLMS.
        /// </summary>
        public int ClientType;

        /// <summary>
        /// Defaults to 0x10 (16). It is copied into ClassDLMS by the same four connect methods that
        /// copy ClientType.
        /// </summary>
        public ushort PublicAddress = 0x10;

        /// <summary>
        /// The caller supplies the communication type. After copying the address fields, this
        /// connects through DeviceConnectCGI instead of DeviceConnect.
        /// </summary>
        public ConnectResult CGIDeviceConnect(int commType)
        {
            _dlms.PublicAddress = this.PublicAddress;
            _dlms.ClientType = this.ClientType;
            _dlms._classDLMS.SetCommunicationType(commType);
            return _dlms.DeviceConnectCGI();
        }

        public void CGIDeviceDisconnect()
        {
            _dlms._classDLMS.DeviceDisconnect(true);
        }

        /// <summary>
        /// encryptRequired defaults to true. The NonSecurity variant below takes no such flag.
        /// </summary>
        public string DirectlySendAndRecvPdu(string pdu, bool encryptRequired = true)
        {
            return _dlms._classDLMS.DirectlySendAndRecvPdu(pdu, encryptRequired);
        }

        public string DirectlySendAndRecvPdu_NonSecurity(string pdu)
        {
            return _dlms._classDLMS.DirectlySendAndRecvPdu_NonSecurity(pdu);
        }

        public string DirectlySendAndRecvXml(string xml)
        {
            return _dlms._classDLMS.DirectlySendAndRecvXml(xml);
        }

        /// <summary>
        /// This overload returns success as a bool and hands the reply out through result.
        /// </summary>
        public bool DirectlySendAndRecvXml(string xml, ref string result)
        {
            return _dlms._classDLMS.DirectlySendAndRecvXml(xml, ref result);
        }

        /// <summary>
        /// Passes the keys, the system titles and the APDU as strings, together with the security
        /// control byte sc, the frame counter and the protection options. The byte array from
        /// _classDLMS is returned as is.
        /// </summary>
        public byte[] CipheringApdu(string encryptionKey, string authenticationKey, string systemTitleClient, string systemTitleServer, string privateKeySigning, string apdu, byte sc, uint frameCounter, bool isDedicatedCipher, GeneralProtection generalProtectionType, bool _bGeneralCiphering_Signing)
        {
            return _dlms._classDLMS.CipheringApdu(encryptionKey, authenticationKey, systemTitleClient, systemTitleServer, privateKeySigning, apdu, sc, frameCounter, isDedicatedCipher, generalProtectionType, _bGeneralCiphering_Signing);
        }

        /// <summary>
        /// 已封装 步骤1 生成待加密数据；2 并不进行加密；3 生成GeneralSigning-Pdu 4 验签 
        /// </summary>
        /// <param name="systemTitleClient"></param>
        /// <param name="systemTitleServer"></param>
        /// <param name="privateKey"></param>
        /// <param name="apdu"></param>
        public byte[] CipheringApdu_GereralSigning(string systemTitleClient, string systemTitleServer, string privateKey, string apdu)
        {
            return _dlms._classDLMS.CipheringApdu_GereralSigning(systemTitleClient, systemTitleServer, privateKey, apdu);
        }

        /// <summary>
        /// Takes the same key and title strings as CipheringApdu, plus publicKeySigning and the
        /// ciphered APDU text, and returns the bytes produced by _classDLMS.
        /// </summary>
        public byte[] DecipheringApdu(string encryptionKey, string authenticationKey, string systemTitleClient, string systemTitleServer, string publicKeySigning, string cipheredApdu)
        {
            return _dlms._classDLMS.DecipheringApdu(encryptionKey, authenticationKey, systemTitleClient, systemTitleServer, publicKeySigning, cipheredApdu);
        }

        public byte[] DecipheringApdu_GereralSigning(string systemTitleClient, string systemTitleServer, string publicKey, string cipheredApdu)
        {
            return _dlms._classDLMS.DecipheringApdu_GereralSigning(systemTitleClient, systemTitleServer, publicKey, cipheredApdu);
        }

    }
}

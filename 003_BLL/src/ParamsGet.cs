/*
 * Loads communication settings from config.ini into AARQ, HDLC, IEC and COM-port parameter
 * objects. When no device link is open, it pushes those settings into a ClassDLMS through
 * WriteParams2DLMS. GetAllCommunicationParams is the only entry point: it checks that the file
 * exists, runs the four private readers, then writes. Each reader catches and logs its own errors,
 * so a bad key stops only the rest of its own section and the overall call still returns true.
 * Section and key names match the ones ParamsSet writes.
 */
using System;
using System.IO;
using Melsazo.DLMS;
using Utils;
using Utils.Params;

namespace BLL
{
    public class ParamsGet
    {
        /// <summary>
        /// The path is fixed here from the application base directory, not the working directory.
        /// The four parameter objects are created once and overwritten by each later read.
        /// </summary>
        public ParamsGet()
        {
            _inifilename = AppDomain.CurrentDomain.BaseDirectory + _filename;
            inifiles = new IniFile(_inifilename);
            aarq = new AARQUtil();
            hdlc = new HDLCUtil();
            comPort = new ComPortUtil();
            iec = new IECUtil();
        }


        private AARQUtil aarq;
        private ComPortUtil comPort;
        private HDLCUtil hdlc;
        private IECUtil iec;
        private IniFile inifiles;
        private readonly String AARQSection = "AARQParams";
        private readonly String IECSection = "IECParams";
        private readonly String HDLCSection = "HDLCParams";
        private readonly String ComPortSection = "ComPortParams";
        private readonly String _filename = "config.ini";
        private string _inifilename = "";

        /// <summary>
        /// Returns false when the file is missing, or when File.Exists or the writer throws; the
        /// exception is logged in that case. Errors inside the section readers do not change the
        /// result.
        /// </summary>
        public Boolean GetAllCommunicationParams(ClassDLMS DLMS)
        {
            Boolean rlt = false;
            try
            {
                if (!File.Exists(_inifilename))
                {
                    rlt = false;
                }
                else
                {
                    // All four readers finish before the write, so the writer receives every
                    // section together.
                    this.ReadAARQParams();
                    this.ReadComPortParams();
                    this.ReadHDLCParams();
                    this.ReadIECParams();
                    // While a device is connected nothing is pushed, yet the call still returns
                    // true. The values read stay in this object's fields.
                    if (!DLMS.DeviceConnected)
                    {
                        WriteParams2DLMS writer = new WriteParams2DLMS();
                        writer.Write2DLMSWithParams(DLMS, aarq, hdlc, iec, comPort);
                    }
                    rlt = true;
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
            return rlt;
        }

        private void ReadAARQParams()
        {
            try
            {
                // Each boolean key defaults to true when it is absent.
                aarq.Action = inifiles.ReadBool(AARQSection, "Action", true);
                aarq.Attribute0SupportedWithGet = inifiles.ReadBool(AARQSection, "Attribute0SupportedWithGet", true);
                aarq.Attribute0SupportedWithSet = inifiles.ReadBool(AARQSection, "Attribute0SupportedWithSet", true);
                aarq.BlockTransferWithAction = inifiles.ReadBool(AARQSection, "BlockTransferWithAction", true);
                aarq.BlockTransferWithGet = inifiles.ReadBool(AARQSection, "BlockTransferWithGet", true);
                aarq.BlockTransferWithSet = inifiles.ReadBool(AARQSection, "BlockTransferWithSet", true);
                aarq.EventNotification = inifiles.ReadBool(AARQSection, "EventNotification", true);
                aarq.Get = inifiles.ReadBool(AARQSection, "Get", true);
                aarq.InformationReport = inifiles.ReadBool(AARQSection, "InformationReport", true);
                aarq.MultipleReferences = inifiles.ReadBool(AARQSection, "MultipleReferences", true);
                aarq.ParameterizedAccess = inifiles.ReadBool(AARQSection, "ParameterizedAccess", true);
                aarq.PriorityMgmtSupported = inifiles.ReadBool(AARQSection, "PriorityMgmtSupported", true);
                aarq.Read = inifiles.ReadBool(AARQSection, "Read", true);
                aarq.SelectiveAccess = inifiles.ReadBool(AARQSection, "SelectiveAccess", true);
                aarq.SenderACSEReq = inifiles.ReadBool(AARQSection, "SenderACSEReq", true);
                aarq.Set = inifiles.ReadBool(AARQSection, "Set", true);
                aarq.UnconfirmedWrite = inifiles.ReadBool(AARQSection, "UnconfirmedWrite", true);
                aarq.Write = inifiles.ReadBool(AARQSection, "Write", true);
                aarq.AppContextName = inifiles.ReadString(AARQSection, "ApplicationContextName", "");
                aarq.CallingAuthenticationValue = inifiles.ReadString(AARQSection, "CallingAuthenticationValue", "");
                // Defaults to "10". Non-numeric text, or a number outside 0 to 65535, makes
                // Convert.ToUInt16 throw, and the catch below handles it.
                aarq.ClientMaxReceivePDUSize = Convert.ToUInt16(inifiles.ReadString(AARQSection, "ClientMaxReceivePDUSize", "10"));
                aarq.MechanismName = inifiles.ReadString(AARQSection, "MechanismName", "");
                // The default is empty, so a missing key makes Convert.ToByte throw a
                // FormatException. This is the last assignment, so every earlier AARQ field has
                // already been set by then.
                aarq.ProposedDLMSVer = Convert.ToByte(inifiles.ReadString(AARQSection, "ProposedDLMSVer", ""));
            }
            catch (Exception ex)
            {
                LoggingService.Error("Read AARQParam has error,please check it!" + ex.Message);
            }
        }

        private void ReadHDLCParams()
        {
            try
            {
                // Integer keys in this section default to 10.
                hdlc.Baudrate = inifiles.ReadInteger(HDLCSection, "Baudrate", 10);
                // An empty value makes Convert.ToUInt16 throw. Baudrate then holds its new value,
                // but every later HDLC field keeps what it held before this call.
                hdlc.ClientMACAddress = Convert.ToUInt16(inifiles.ReadString(HDLCSection, "ClientMACAddress", ""));
                hdlc.DiscToNDMTimeout = inifiles.ReadInteger(HDLCSection, "DiscToNDMTimeout", 10);
                hdlc.InactivityTimeout = inifiles.ReadInteger(HDLCSection, "InactivityTimeout", 10);
                hdlc.InterFrameTimeout = inifiles.ReadInteger(HDLCSection, "InterFrameTimeout", 10);
                hdlc.OpeningUsesIEC = inifiles.ReadBool(HDLCSection, "OpeningUsesIEC", true);
                hdlc.ResponseTimeout = inifiles.ReadInteger(HDLCSection, "ResponseTimeout", 10);
                hdlc.ServerAddressSize = inifiles.ReadInteger(HDLCSection, "ServerAddressSize", 10);
                hdlc.ServerLowerMACAddressValue = Convert.ToUInt16(inifiles.ReadString(HDLCSection, "ServerLowerMACAddressValue", ""));
                hdlc.ServerUpperMACAddressValue = Convert.ToUInt16(inifiles.ReadString(HDLCSection, "ServerUpperMACAddressValue", ""));
            }
            catch (Exception ex)
            {
                LoggingService.Error("Read HDLCParam has error,please check it!" + ex.Message);
            }
        }

        private void ReadIECParams()
        {
            try
            {
                // Numeric IEC keys default to 10, and ModeEDeviceAddress defaults to an empty
                // string.
                iec.OpeningBaud = inifiles.ReadInteger(IECSection, "OpeningBaud", 10);
                iec.MaxBaud = inifiles.ReadInteger(IECSection, "MaxBaud", 10);
                iec.ModeEDeviceAddress = inifiles.ReadString(IECSection, "ModeEDeviceAddress", "");
                iec.SwapBaudDelay = inifiles.ReadInteger(IECSection, "SwapBaudDelay", 10);
            }
            catch (Exception ex)
            {
                LoggingService.Error("Read IECParam has error,please check it!" + ex.Message);
            }
        }

        private void ReadComPortParams()
        {
            try
            {
                // The port defaults to 1 and echoing to false, unlike the defaults of 10 and true
                // used in the other sections.
                comPort.ComPortNumber = inifiles.ReadInteger(ComPortSection, "ComPortNumber", 1);
                comPort.Echoing = inifiles.ReadBool(ComPortSection, "Echoing", false);
            }
            catch (Exception ex)
            {
                LoggingService.Error("Read ComPortParams has error,please check it! The reason is :" + ex.Message);
            }
        }

    }
}

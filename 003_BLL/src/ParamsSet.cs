/*
 * Writes communication settings from AARQ, IEC, HDLC and COM-port parameter objects into
 * config.ini in the application base directory. It uses the section and key names that ParamsGet
 * reads back. The constructor makes sure the file exists before any write can happen. Each public
 * writer handles one section on its own, catches and logs any failure, and never reports it to the
 * caller. A failing key therefore leaves the rest of that section unwritten, while the other
 * sections are unaffected.
 */
using System;
using System.IO;
using Melsazo.DLMS;
using Utils;
using Utils.Params;

namespace BLL
{
    public class ParamsSet
    {
        public ParamsSet()
        {
            // CreateFile runs after the IniFile wrapper is built but before any public writer can
            // be called.
            _inifilename = AppDomain.CurrentDomain.BaseDirectory + _filename;
            inifiles = new IniFile(_inifilename);
            this.CreateFile(_inifilename);
        }

        private IniFile inifiles;
        private readonly String AARQSection = "AARQParams";
        private readonly String IECSection = "IECParams";
        private readonly String HDLCSection = "HDLCParams";
        private readonly String ComPortSection = "ComPortParams";
        private readonly String _filename = "config.ini";
        private string _inifilename = "";

        /// <summary>
        /// Creates the file containing a single space only when it does not exist. An existing file
        /// is left untouched.
        /// </summary>
        private void CreateFile(String filefullName)
        {
            if (!File.Exists(filefullName))
            {
                using (StreamWriter sw = File.CreateText(filefullName))
                {
                    sw.Write(" ");
                }
            }
        }

        public void WriteAARQParams(AARQUtil aarq)
        {
            try
            {
                inifiles.WriteString(AARQSection, "ApplicationContextName", aarq.AppContextName);
                inifiles.WriteString(AARQSection, "CallingAuthenticationValue", aarq.CallingAuthenticationValue);
                // Numbers are stored as decimal text through Convert.ToString, and ParamsGet
                // converts them back with Convert.ToUInt16 and Convert.ToByte. For example, a
                // ClientMaxReceivePDUSize of 1024 is written as "1024".
                inifiles.WriteString(AARQSection, "ClientMaxReceivePDUSize", Convert.ToString(aarq.ClientMaxReceivePDUSize));
                inifiles.WriteString(AARQSection, "MechanismName", aarq.MechanismName);
                inifiles.WriteString(AARQSection, "ProposedDLMSVer", Convert.ToString(aarq.ProposedDLMSVer));


                // Convert.ToString writes booleans as "True" or "False", and ParamsGet reads them
                // back with ReadBool. The key order here differs from the read order, which
                // matters only for the layout of the file.
                inifiles.WriteString(AARQSection, "SenderACSEReq", Convert.ToString(aarq.SenderACSEReq));
                inifiles.WriteString(AARQSection, "Read", Convert.ToString(aarq.Read));
                inifiles.WriteString(AARQSection, "Write", Convert.ToString(aarq.Write));
                inifiles.WriteString(AARQSection, "UnconfirmedWrite", Convert.ToString(aarq.UnconfirmedWrite));
                inifiles.WriteString(AARQSection, "Attribute0SupportedWithGet", Convert.ToString(aarq.Attribute0SupportedWithGet));
                inifiles.WriteString(AARQSection, "Attribute0SupportedWithSet", Convert.ToString(aarq.Attribute0SupportedWithSet));
                inifiles.WriteString(AARQSection, "PriorityMgmtSupported", Convert.ToString(aarq.PriorityMgmtSupported));
                inifiles.WriteString(AARQSection, "BlockTransferWithGet", Convert.ToString(aarq.BlockTransferWithGet));
                inifiles.WriteString(AARQSection, "BlockTransferWithSet", Convert.ToString(aarq.BlockTransferWithSet));
                inifiles.WriteString(AARQSection, "BlockTransferWithAction", Convert.ToString(aarq.BlockTransferWithAction));
                inifiles.WriteString(AARQSection, "MultipleReferences", Convert.ToString(aarq.MultipleReferences));
                inifiles.WriteString(AARQSection, "InformationReport", Convert.ToString(aarq.InformationReport));
                inifiles.WriteString(AARQSection, "ParameterizedAccess", Convert.ToString(aarq.ParameterizedAccess));
                inifiles.WriteString(AARQSection, "Get", Convert.ToString(aarq.Get));
                inifiles.WriteString(AARQSection, "Set", Convert.ToString(aarq.Set));
                inifiles.WriteString(AARQSection, "SelectiveAccess", Convert.ToString(aarq.SelectiveAccess));
                inifiles.WriteString(AARQSection, "EventNotification", Convert.ToString(aarq.EventNotification));
                inifiles.WriteString(AARQSection, "Action", Convert.ToString(aarq.Action));
            }
            catch (Exception ex)
            {
                LoggingService.Error("Write AARQParams to ini file has error,the reason is :" + ex.Message);
            }
        }

        public void WriteIECParams(IECUtil iec)
        {
            try
            {
                inifiles.WriteString(IECSection, "OpeningBaud", Convert.ToString(iec.OpeningBaud));
                inifiles.WriteString(IECSection, "MaxBaud", Convert.ToString(iec.MaxBaud));
                // The address is already a string, so it is written without conversion.
                inifiles.WriteString(IECSection, "ModeEDeviceAddress", iec.ModeEDeviceAddress);
                inifiles.WriteString(IECSection, "SwapBaudDelay", Convert.ToString(iec.SwapBaudDelay));
            }
            catch (Exception ex)
            {
                LoggingService.Error("Write IECParams to ini file has error,the reason is :" + ex.Message);
            }
        }

        public void WriteHDLCParams(HDLCUtil hdlc)
        {
            try
            {
                // Every HDLC value is written as decimal text. The three MAC-address keys are read
                // back through Convert.ToUInt16.
                inifiles.WriteString(HDLCSection, "Baudrate", Convert.ToString(hdlc.Baudrate));
                inifiles.WriteString(HDLCSection, "ClientMACAddress", Convert.ToString(hdlc.ClientMACAddress));
                inifiles.WriteString(HDLCSection, "DiscToNDMTimeout", Convert.ToString(hdlc.DiscToNDMTimeout));
                inifiles.WriteString(HDLCSection, "InactivityTimeout", Convert.ToString(hdlc.InactivityTimeout));
                inifiles.WriteString(HDLCSection, "InterFrameTimeout", Convert.ToString(hdlc.InterFrameTimeout));
                inifiles.WriteString(HDLCSection, "ResponseTimeout", Convert.ToString(hdlc.ResponseTimeout));
                inifiles.WriteString(HDLCSection, "ServerAddressSize", Convert.ToString(hdlc.ServerAddressSize));
                inifiles.WriteString(HDLCSection, "ServerLowerMACAddressValue", Convert.ToString(hdlc.ServerLowerMACAddressValue));
                inifiles.WriteString(HDLCSection, "ServerUpperMACAddressValue", Convert.ToString(hdlc.ServerUpperMACAddressValue));
            }
            catch (Exception ex)
            {
                LoggingService.Error("Write HDLCParams has error,the reason is :" + ex.Message);
            }
        }

        public void WriteComPortParams(ComPortUtil comPort)
        {
            try
            {
                // The port number is written as decimal text and Echoing as "True" or "False",
                // matching the defaults of 1 and false on the read side.
                inifiles.WriteString(ComPortSection, "ComPortNumber", Convert.ToString(comPort.ComPortNumber));
                inifiles.WriteString(ComPortSection, "Echoing", Convert.ToString(comPort.Echoing));
            }
            catch (Exception ex)
            {
                LoggingService.Error("Write ComPortParam has error,the reason is :" + ex.Message);
            }
        }
    }
}

using System;
using System.IO;
using BLL;
using Utils.Params;
using Xunit;

namespace SmartSet.Tests
{
    // DatabaseTests gives the domain's base folder its closing separator; BaseDirectory paths must not change mid-test.
    [Collection("Base folder")]
    public class BLLTests
    {
        [Fact]
        public void IniFile_ParamsGetReadsBackWhatParamsSetWritesAndDefaultsMissingKeys()
        {
            // ParamsSet and ParamsGet use config.ini beside the program; the test keeps any file it finds.
            string path = AppDomain.CurrentDomain.BaseDirectory + "config.ini";
            string saved = File.Exists(path) ? File.ReadAllText(path) : null;
            try
            {
                File.Delete(path);
                ParamsSet set = new ParamsSet();
                set.WriteComPortParams(new ComPortUtil { ComPortNumber = 3, Echoing = true });
                set.WriteComPortParams(new ComPortUtil { ComPortNumber = 4, Echoing = true });
                set.WriteAARQParams(new AARQUtil { AppContextName = "LN", MechanismName = "Low Security", ClientMaxReceivePDUSize = 512, ProposedDLMSVer = 6 });
                set.WriteHDLCParams(new HDLCUtil { Baudrate = 9600, ClientMACAddress = 1, ServerLowerMACAddressValue = 17, ServerUpperMACAddressValue = 1 });
                Assert.Single(File.ReadAllLines(path), l => l.StartsWith("ComPortNumber="));

                ClassDLMS dlms = new DLMSOperator().GetClassDLMS;
                Assert.True(new ParamsGet().GetAllCommunicationParams(dlms));
                Melsazo.DLMS.CommunicationParameters param = dlms._classDLMS.CommunicationParam;
                Assert.Equal("LN", param.AARQParam.ApplicationContextName);
                Assert.Equal(512, param.AARQParam.ClientMaxReceivePDUSize);
                // The file's conformance flags (AARQUtil's: only Get and Set) replace the client's defaults.
                Assert.False(param.AARQParam.DlmsConformance.BlockTransferWithGet);
                Assert.Equal(4, param.CommPortParam.PortNumber);
                Assert.True(param.CommPortParam.Echoing);
                Assert.Equal(9600, param.HDLCParam.Baud);
                Assert.Equal(17, param.HDLCParam.ServerLowerMACAddressValue);
                // No [IECParams] in the file: the readers' defaults reach the engine.
                Assert.Equal(10, param.IECParam.OpeningBaud);
                Assert.Equal("", param.IECParam.ModeEDeviceAddress);
            }
            finally
            {
                if (saved == null) File.Delete(path); else File.WriteAllText(path, saved);
            }
        }

    }
}

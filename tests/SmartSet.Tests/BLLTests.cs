using System;
using System.IO;
using BLL;
using Utils.Params;
using Xunit;

namespace SmartSet.Tests
{
    public class BLLTests
    {
        [Fact]
        public void IniFile_ReadsBackWhatParamsSetWritesAndDefaultsMissingKeys()
        {
            // ParamsSet writes config.ini beside the program; the test keeps any file it finds.
            string path = AppDomain.CurrentDomain.BaseDirectory + "config.ini";
            string saved = File.Exists(path) ? File.ReadAllText(path) : null;
            try
            {
                File.Delete(path);
                ParamsSet set = new ParamsSet();
                set.WriteComPortParams(new ComPortUtil { ComPortNumber = 3, Echoing = true });
                set.WriteComPortParams(new ComPortUtil { ComPortNumber = 4, Echoing = true });

                // Read as the main form reads the port settings.
                IniFile ini = new IniFile(path);
                Assert.Equal(4, ini.ReadInteger("ComPortParams", "ComPortNumber", 1));
                Assert.True(ini.ReadBool("ComPortParams", "Echoing", false));
                Assert.Single(File.ReadAllLines(path), l => l.StartsWith("ComPortNumber="));

                Assert.Equal(1, ini.ReadInteger("HDLCParams", "ComPortNumber", 1));
                Assert.False(ini.ReadBool("Other", "IsCheckProductInfo", false));
                Assert.Equal("", ini.ReadString("AARQParams", "MechanismName", ""));
            }
            finally
            {
                if (saved == null) File.Delete(path); else File.WriteAllText(path, saved);
            }
        }
    }
}

using System;
using System.IO;
using DataExchange_Download;
using Xunit;

namespace SmartSet.Tests
{
    public class DataExchangeDownloadTests
    {
        [Fact]
        public void ClearPDAFiles_DeletesTheHandheldsXmlDataOnly()
        {
            string pda = Path.Combine(Path.GetTempPath(), "smartset_pda_" + Guid.NewGuid().ToString("N"));
            string data = Path.Combine(pda, "SmartSet Data", "Data");
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "m1.xml"), "<a/>");
            File.WriteAllText(Path.Combine(data, "m2.XML"), "<a/>");
            File.WriteAllText(Path.Combine(data, "keep.txt"), "x");
            Environment.SetEnvironmentVariable("SMARTSET_PDA_FOLDER", pda);
            try
            {
                Assert.True(new DownloadFile().ClearPDAFiles());
                Assert.Equal(new[] { Path.Combine(data, "keep.txt") }, Directory.GetFiles(data));
            }
            finally
            {
                Environment.SetEnvironmentVariable("SMARTSET_PDA_FOLDER", null);
                Directory.Delete(pda, true);
            }
        }

        [Fact]
        public void DownLoadConfig_KeepsTheHandheldsConfigWhereUploadConfigSendsItBack()
        {
            string pda = Path.Combine(Path.GetTempPath(), "smartset_pda_" + Guid.NewGuid().ToString("N"));
            string config = Path.Combine(pda, "SmartSet Data", "Config.xml");
            string local = Path.Combine(System.Windows.Forms.Application.StartupPath, "SmartSet Data", "Config.xml");
            string saved = File.Exists(local) ? File.ReadAllText(local) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            File.WriteAllText(config, "<ConfigManager />");
            Environment.SetEnvironmentVariable("SMARTSET_PDA_FOLDER", pda);
            try
            {
                DownloadFile download = new DownloadFile();
                download.DownLoadConfig();
                File.Delete(config);
                download.UploadConfig(); // the PC's copy goes back to the handheld
                Assert.Equal("<ConfigManager />", File.ReadAllText(config));
            }
            finally
            {
                Environment.SetEnvironmentVariable("SMARTSET_PDA_FOLDER", null);
                Directory.Delete(pda, true);
                if (saved == null) File.Delete(local); else File.WriteAllText(local, saved);
            }
        }
    }
}

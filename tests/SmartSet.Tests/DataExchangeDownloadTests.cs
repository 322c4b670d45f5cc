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
    }
}

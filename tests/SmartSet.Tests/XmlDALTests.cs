using System;
using System.IO;
using DbUtility;
using MODEL;
using XmlDAL;
using Xunit;

namespace SmartSet.Tests
{
    public class XmlDALTests
    {
        [Fact]
        public void HelpOperation_AddsAnEntryThatReadsBackFromTheFile()
        {
            // The test host's base folder has no trailing separator and Mono keeps the backslash of
            // Help\HelpDocument.xml, so the document is pointed at a file of the test's own.
            HelpFile.PointAt(Path.Combine(Path.GetTempPath(), "smartset_HelpDocument.xml"));
            string id = Guid.NewGuid().ToString("N");
            new HelpOperation().Add(new HelpEntity { Id = id, FormName = "MainForm", PicAddress = "main.png", Description = "Main window" });

            // A new HelpOperation loads the document from disk again.
            HelpOperation fresh = new HelpOperation();
            HelpEntity back = fresh.GetModel(id);
            Assert.Equal("MainForm", back.FormName);
            Assert.Equal("main.png", back.PicAddress);
            Assert.Equal("Main window", back.Description);

            fresh.Delete(id);
            Assert.False(new HelpOperation().Exists(id));
        }

        private class HelpFile : DbHelperXml
        {
            public static void PointAt(string path)
            {
                File.Delete(path);
                connectionString = path;
            }
        }
    }
}

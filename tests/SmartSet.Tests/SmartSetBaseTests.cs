using System;
using System.IO;
using SmartSet.Common;
using Xunit;

namespace SmartSet.Tests
{
    public class SmartSetBaseTests
    {
        [Fact]
        public void Lang_TranslatesFromTheLanguageFileAndKeepsTextsItLacks()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "Language_Testish.xml";
            File.WriteAllText(path, "<language><node name=\"Main\"><item name=\"Read\" value=\"Lesen\"/></node></language>");
            try
            {
                Lang.Language = "Testish";
                Assert.Equal("Lesen", Lang.Get("read"));
                Assert.Equal("Exit", Lang.Get("Exit"));
                Lang.Language = "English";
                Assert.Equal("Read", Lang.Get("Read"));
            }
            finally
            {
                Lang.Language = null;
                File.Delete(path);
            }
        }
    }
}

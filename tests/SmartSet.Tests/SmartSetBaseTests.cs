using System;
using System.IO;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using Xunit;

namespace SmartSet.Tests
{
    public class SmartSetBaseTests
    {
        [Fact]
        public void BasicForm_StatusAndProgressReachTheHostThatSetItsDelegates()
        {
            using (BasicForm form = new BasicForm())
            {
                // A form shown on its own has no host: reporting does nothing.
                form.ShowStatusText("no host");
                form.UpdateProgress(10);

                string text = null;
                en_state state = en_state.en_error;
                int progress = -1;
                form.SetDelegateRecState((m, s) => { text = m; state = s; });
                form.SetDelegateProgress(v => progress = v);

                form.ShowStatusText("Read OK");
                Assert.Equal("Read OK", text);
                Assert.Equal(en_state.en_normal, state);
                form.ShowStatusText("Read failed", en_state.en_warning);
                Assert.Equal(en_state.en_warning, state);
                form.UpdateProgress(40);
                Assert.Equal(40, progress);
            }
        }

        [Fact]
        public void TabPageForm_ExitAsksTheHostToClose()
        {
            using (TabPageForm form = new TabPageForm())
            {
                int closes = 0;
                form.Show();
                Button exit = (Button)form.Controls.Find("btn_exit", true)[0];
                exit.PerformClick();
                Assert.Equal(0, closes);

                form.SetDelegateClose(() => closes++);
                exit.PerformClick();
                Assert.Equal(1, closes);
            }
        }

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

using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Batch setting from a saved configuration file (*.conf, as the batch setting form saves it):
    /// the file's meter is loaded and its selected settings are written to the connected meter.
    /// </summary>
    public class RoseBatchSetByXmlForm : TabPageForm
    {
        private DLMSOperator dlmsOper;
        protected TextBox tb_File = new TextBox();
        protected Button btn_Browse = new Button();

        public RoseBatchSetByXmlForm(DLMSOperator dlmsoper)
        {
            dlmsOper = dlmsoper;
            tb_File.Location = new System.Drawing.Point(12, 14);
            tb_File.Width = 420;
            btn_Browse.Text = "...";
            btn_Browse.Location = new System.Drawing.Point(440, 12);
            btn_Browse.Size = new System.Drawing.Size(40, 23);
            btn_Browse.Click += btn_Browse_Click;
            tabPage1.Controls.Add(tb_File);
            tabPage1.Controls.Add(btn_Browse);
            tabPage1.Text = "Batch setting";
            btn_read.Visible = false;
            btn_Set.Click += btn_Set_Click;
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Config files (*.conf)|*.conf";
            if (ofd.ShowDialog() == DialogResult.OK)
                tb_File.Text = ofd.FileName;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(btn_Set, this);
            try
            {
                if (Global.GetAnswered(Const.S_Warn, "Are you sure to batch set meter?", "Yes", "No"))
                {
                    MeterClass meter = MeterClass.DecryptMeterFromXml(tb_File.Text);
                    meter.onDelegateRecState = (text, state) => ShowStatusText(text, state);
                    if (meter.BatchSetting(dlmsOper))
                        ShowStatusText("Batch setting " + Const.S_Succ);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_Set, this);
            }
        }
    }
}

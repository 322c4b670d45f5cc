using System;
using System.IO;
using System.Windows.Forms;

namespace SmartSet.Forms.SYLETIA1004
{
    /// <summary>
    /// The reading history of the SYLETIA1004 main form: Save writes the ticked readings to a text
    /// file, one fixed-width record each (SYLETIA1004ExportASCIIClass). Nothing in the code shows
    /// what the third argument selects, so it is only kept.
    /// </summary>
    public class SYLETIA1004QueryForm : SmartSet.Forms.Read.QueryHistoryForm
    {
        protected int queryKind;

        public SYLETIA1004QueryForm(BLL.DLMSOperator dlmsoper, XMLConfig appconfig, int querykind)
            : base(dlmsoper, appconfig)
        {
            queryKind = querykind;
            lv_meter.CheckBoxes = true;
            btn_Save.Visible = true;
            btn_Save.Click += btn_Save_Click;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog { Filter = "Text file (*.txt)|*.txt" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                using (StreamWriter writer = new StreamWriter(dlg.FileName))
                {
                    foreach (PublicClass.MeterData md in GetExportMeterList())
                    {
                        MeterClass meter = new MeterClass(appconfig);
                        meter.CopyFromHHU(md);
                        writer.WriteLine(SYLETIA1004ExportASCIIClass.ExportBillToString(meter));
                    }
                }
                Common.Forms.DialogForm.Msg(btn_Save.Text + " " + Const.S_Succ);
            }
            catch (Exception ex)
            {
                Common.Forms.DialogForm.Msg(ex.Message);
            }
        }
    }
}

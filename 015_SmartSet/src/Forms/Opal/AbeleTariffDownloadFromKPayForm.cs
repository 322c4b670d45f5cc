using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Downloads a meter's tariffs from the KPay tariff service (the address of [WebService]
    /// Address, signed in as Global.GetKpayApiData does) and keeps each as a pending passive tariff
    /// in AbelePassiveTariffList.xml, where AbeleTariffForm's KPay page lists them by meter number.
    /// The service path KPTariffApi/GetTariffFromKPay is not named anywhere in the code: it is
    /// written here beside GetToken and GetKeysFromKPayVending and returns the tariff models as a
    /// JSON list.
    /// </summary>
    public class AbeleTariffDownloadFromKPayForm : Form
    {
        private readonly TextBox tb_Address = new TextBox { Location = new System.Drawing.Point(110, 12), Width = 220 };
        private readonly TextBox tb_MeterNo = new TextBox { Location = new System.Drawing.Point(110, 42), Width = 220 };
        private readonly Label lab_Result = new Label { Location = new System.Drawing.Point(12, 106), AutoSize = true };

        public AbeleTariffDownloadFromKPayForm()
        {
            Text = "Tariff Download From KPay";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(350, 135);
            Button btn_Download = new Button { Text = "Download", Location = new System.Drawing.Point(110, 72) };
            btn_Download.Click += btn_Download_Click;
            Controls.Add(new Label { Text = "KPay address", Location = new System.Drawing.Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Meter No.", Location = new System.Drawing.Point(12, 45), AutoSize = true });
            Controls.AddRange(new Control[] { tb_Address, tb_MeterNo, btn_Download, lab_Result });
            BLL.IniFile ini = new BLL.IniFile(Global.ConfigIniFilePath);
            tb_Address.Text = ini.ReadString("WebService", "Address", "");
        }

        /// <summary>
        /// Each downloaded tariff replaces a pending one of the same meter and name.
        /// </summary>
        private void btn_Download_Click(object sender, EventArgs e)
        {
            string address = tb_Address.Text.Trim();
            string meterNo = tb_MeterNo.Text.Trim();
            try
            {
                string json = Global.GetKpayApiData("http://" + address + "/KPTariffApi/GetTariffFromKPay?meterNo=" + Uri.EscapeDataString(meterNo), address);
                List<KPTariffInterfaceModel> models = Newtonsoft.Json.JsonConvert.DeserializeObject<List<KPTariffInterfaceModel>>(json);
                AbelePassiveTariffListClass list = new AbelePassiveTariffListClass(true);
                foreach (KPTariffInterfaceModel model in models ?? new List<KPTariffInterfaceModel>())
                    list.Add(new AbelePassiveTariffClass(model, string.IsNullOrEmpty(model.Meter_NO) ? meterNo : model.Meter_NO));
                list.SavePassiveTariffList_ToXML();
                lab_Result.Text = (models == null ? 0 : models.Count) + " tariff(s) downloaded";
            }
            catch (Exception ex)
            {
                lab_Result.Text = ex.Message;
            }
        }
    }
}

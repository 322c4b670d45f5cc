using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The payment configuration editor (class 1, attribute 2 of the payment object); ProcessDateTime lets a model adjust the period's start and end before they are written.
    /// </summary>
    public class PaymentConfigForm : LayOutForm
    {
        private SmartSet.Forms.ClassTemplate.PaymentConfigClass paymentConfig;
        // The price matrix reads (TOU only, TOU block, export energy), on a row above the payment rows.
        protected Button btn_ReadTouOnlyEnergy = new Button(), btn_ReadTouOnlyCredit = new Button(), btn_ReadTouBlockEnergy = new Button(),
            btn_ReadTouBlockCredit = new Button(), btn_ReadExportEnergy = new Button();

        public PaymentConfigForm()
        {
            AddPriceMatrixReads();
        }

        public PaymentConfigForm(SmartSet.Forms.ClassTemplate.PaymentConfigClass paymentconfig, DLMSOperator dlmsoper)
            : base(ConfigItems.Of(paymentconfig, "Payment configuration", 1, 2), dlmsoper)
        {
            paymentConfig = paymentconfig;
            AddPriceMatrixReads();
        }

        private void AddPriceMatrixReads()
        {
            FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            Button[] reads = { btn_ReadTouOnlyEnergy, btn_ReadTouOnlyCredit, btn_ReadTouBlockEnergy, btn_ReadTouBlockCredit, btn_ReadExportEnergy };
            string[] texts = { "Read TOU only energy", "Read TOU only credit", "Read TOU block energy", "Read TOU block credit", "Read export energy" };
            for (int i = 0; i < reads.Length; i++)
            {
                reads[i].Text = texts[i];
                reads[i].AutoSize = true;
                reads[i].Click += btn_ReadPriceMatrix_Click;
                row.Controls.Add(reads[i]);
            }
            Controls.Add(row);
        }

        private void btn_ReadPriceMatrix_Click(object sender, EventArgs e)
        {
            string name = ((Button)sender).Text;
            if (paymentConfig != null && paymentConfig.ReadPriceMatrix(dlmsOper))
                ShowStatusText(Const.S_Read + name + " " + Const.S_Succ, en_state.en_normal);
            else
                ShowStatusText(Const.S_Read + name + " " + Const.S_Fail, en_state.en_error);
        }

        protected virtual void ProcessDateTime(ref CustomDateTime StartTime, ref CustomDateTime EndTime)
        {
        }
    }
}

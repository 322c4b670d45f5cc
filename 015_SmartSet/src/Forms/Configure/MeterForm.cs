using System;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The dialog that adds or edits a meter of the Setting tree: its name, serial number and HDLC
    /// server lower and upper addresses. "Get serial" connects to the meter at those addresses and
    /// reads its number. OK checks the fields and closes; the main form writes the Setting file.
    /// </summary>
    public class MeterForm : Form
    {
        public enum OpState
        {
            op_new,
            op_edit
        }

        protected XMLConfig xmlconfig;
        protected XmlNode node;
        public OpState OperateState = OpState.op_new;
        public MeterClass Meter;
        public DLMSOperator Dlmsoper;
        public DelegateConnectMeter OnConnMeter;

        protected Label label1 = new Label();
        protected TextBox tb_name = new TextBox();
        protected Label label2 = new Label();
        protected TextBox tb_serialno = new TextBox();
        protected Label label3 = new Label();
        protected TextBox tb_LowerAddress = new TextBox();
        protected Label label4 = new Label();
        protected TextBox tb_UpperAddress = new TextBox();
        protected Label label8 = new Label();
        protected Label label9 = new Label();
        protected Label label10 = new Label();
        protected Label label11 = new Label();
        protected Button btn_getserail = new Button();
        protected Button btnOK = new Button();
        protected Button btnExit = new Button();

        public MeterForm()
        {
            Text = "Meter";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(383, 215);
            Label[] labels = { label1, label2, label3, label4 };
            string[] texts = { "Name", "Serial number", "Lower address", "Upper address" };
            TextBox[] boxes = { tb_name, tb_serialno, tb_LowerAddress, tb_UpperAddress };
            Label[] hints = { label8, label9, label10, label11 };
            string[] hintTexts = { "*", "*", "0-16383", "0-127" };
            for (int i = 0; i < boxes.Length; i++)
            {
                labels[i].SetBounds(20, 27 + i * 34, 130, 20);
                labels[i].Text = texts[i];
                boxes[i].SetBounds(158, 24 + i * 34, 150, 20);
                hints[i].SetBounds(318, 25 + i * 34, 60, 20);
                hints[i].Text = hintTexts[i];
                Controls.AddRange(new Control[] { labels[i], boxes[i], hints[i] });
            }
            tb_LowerAddress.Text = "1";
            tb_UpperAddress.Text = "1";
            btn_getserail.SetBounds(20, 169, 100, 25);
            btn_getserail.Text = "Get serial";
            btn_getserail.Click += btn_getserail_Click;
            btnOK.SetBounds(163, 167, 75, 25);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnExit.SetBounds(247, 167, 75, 25);
            btnExit.Text = "Cancel";
            btnExit.DialogResult = DialogResult.Cancel;
            CancelButton = btnExit;
            Controls.AddRange(new Control[] { btn_getserail, btnOK, btnExit });
        }

        public MeterForm(XMLConfig _xmlconfig, XmlNode _node) : this()
        {
            xmlconfig = _xmlconfig;
            node = _node;
        }

        public string MeterName { get { return tb_name.Text.Trim(); } set { tb_name.Text = value; } }
        public string MeterSerialNumber { get { return tb_serialno.Text.Trim(); } set { tb_serialno.Text = value; } }
        public string LowerAddress { get { return tb_LowerAddress.Text.Trim(); } set { tb_LowerAddress.Text = value; } }
        public string UpperAddress { get { return tb_UpperAddress.Text.Trim(); } set { tb_UpperAddress.Text = value; } }

        /// <summary>
        /// The name is needed and both addresses must be HDLC server addresses (lower 14 bits,
        /// upper 7 bits).
        /// </summary>
        protected virtual bool CheckInput()
        {
            ushort lower, upper;
            if (MeterName == "")
            {
                tb_name.Focus();
                return false;
            }
            if (!ushort.TryParse(LowerAddress, out lower) || lower > 0x3FFF)
            {
                tb_LowerAddress.Focus();
                return false;
            }
            if (!ushort.TryParse(UpperAddress, out upper) || upper > 0x7F)
            {
                tb_UpperAddress.Focus();
                return false;
            }
            return true;
        }

        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
            if (CheckInput())
                DialogResult = DialogResult.OK;
            else
                SmartSet.Common.Forms.DialogForm.Msg(Const.S_InvalidValue);
        }

        protected virtual void btn_getserail_Click(object sender, EventArgs e)
        {
            if (Meter == null || Dlmsoper == null || !CheckInput())
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                Meter.LowerAddr = LowerAddress;
                Meter.UpperAddr = UpperAddress;
                Meter.connect(Dlmsoper);
                if (Meter.connected == Melsazo.DLMS.ConnectResult.ConnectOk && Meter.ReadMeterNo(Dlmsoper))
                {
                    MeterSerialNumber = Meter.SerialInMeter;
                    Meter.serialno = Meter.SerialInMeter;
                    if (OnConnMeter != null)
                        OnConnMeter(Meter.SerialInMeter);
                }
                else
                    SmartSet.Common.Forms.DialogForm.Msg(Dlmsoper.GetClassDLMS.ErrorMessage);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}

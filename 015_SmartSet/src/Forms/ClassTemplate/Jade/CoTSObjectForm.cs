using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// The change of tenant or supplier object: the passive start time, tenant reference, supplier
    /// reference and supplier id, and the activation time, read and set together.
    /// </summary>
    public class CoTSObjectForm : ReadFormBase
    {
        protected CoTSClass coTSClass;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_PassiveDateTime;
        protected TextBox tb_PassiveTenantReference;
        protected TextBox tb_PassiveSupplierReference;
        protected TextBox tb_PassiveSupplierId;
        protected CustomDateTimeCtrl.CustomDateTimeControl cdt_ActivationTime;

        public CoTSObjectForm(DLMSOperator dlms, CoTSClass cots)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            this.coTSClass = cots;
        }

        private void Run(Button sender, string what, Func<bool> action)
        {
            if (coTSClass == null || dlmsOper == null)
                return;
            RunAction(sender, what, action);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Run((Button)sender, Const.S_Read, delegate
            {
                bool ok = true;
                if (coTSClass.ReadPassiveDateTimeOfStart(dlmsOper)) cdt_PassiveDateTime.CustomDateTime = ToCtrl(coTSClass.PassiveDateTime); else ok = false;
                if (coTSClass.ReadPassiveTenantReference(dlmsOper)) tb_PassiveTenantReference.Text = coTSClass.PassiveTenantReference; else ok = false;
                if (coTSClass.ReadPassiveSupplierReference(dlmsOper)) tb_PassiveSupplierReference.Text = coTSClass.PassiveSupplierReference; else ok = false;
                if (coTSClass.ReadPassiveSupplierId(dlmsOper)) tb_PassiveSupplierId.Text = coTSClass.PassiveSupplierId.ToString(); else ok = false;
                if (coTSClass.ReadActivationTime(dlmsOper)) cdt_ActivationTime.CustomDateTime = ToCtrl(coTSClass.ActivationTime); else ok = false;
                return ok;
            });
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Run((Button)sender, Const.S_Set, delegate
            {
                coTSClass.PassiveDateTime = FromCtrl(cdt_PassiveDateTime.CustomDateTime);
                coTSClass.PassiveTenantReference = tb_PassiveTenantReference.Text.Trim();
                coTSClass.PassiveSupplierReference = tb_PassiveSupplierReference.Text.Trim();
                coTSClass.PassiveSupplierId = Convert.ToUInt16(tb_PassiveSupplierId.Text.Trim());
                coTSClass.ActivationTime = FromCtrl(cdt_ActivationTime.CustomDateTime);
                return coTSClass.SetPassiveDateTimeOfStart(dlmsOper)
                    && coTSClass.SetPassiveTenantReference(dlmsOper)
                    && coTSClass.SetPassiveSupplierReference(dlmsOper)
                    && coTSClass.SetPassiveSupplierId(dlmsOper)
                    && coTSClass.SetActivationTime(dlmsOper);
            });
        }

        private static CustomDateTimeCtrl.CustomDateTime ToCtrl(Melsazo.DLMS.CustomDateTime t)
        {
            return new CustomDateTimeCtrl.CustomDateTime(t.Year, t.Month, t.Dayofmonth, t.Dayofweek, t.Hour, t.Minute, t.Seconds, t.Hundredseconds);
        }

        private static Melsazo.DLMS.CustomDateTime FromCtrl(CustomDateTimeCtrl.CustomDateTime t)
        {
            Melsazo.DLMS.CustomDateTime result = new Melsazo.DLMS.CustomDateTime(t.Year, t.Month, t.Dayofmonth, t.Dayofweek, t.Hour, t.Minute, t.Seconds);
            result.Hundredseconds = t.Hundredseconds;
            return result;
        }

        private void AddRow(string caption, Control field, int y)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(12, y + 3, 180, 22);
            field.SetBounds(200, y, 300, 24);
            this.Controls.Add(label);
            this.Controls.Add(field);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            cdt_PassiveDateTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            tb_PassiveTenantReference = new TextBox();
            tb_PassiveSupplierReference = new TextBox();
            tb_PassiveSupplierId = new TextBox();
            cdt_ActivationTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            AddRow("Passive date time of start", cdt_PassiveDateTime, 12);
            AddRow("Passive tenant reference", tb_PassiveTenantReference, 44);
            AddRow("Passive supplier reference", tb_PassiveSupplierReference, 76);
            AddRow("Passive supplier id", tb_PassiveSupplierId, 108);
            AddRow("Activation time", cdt_ActivationTime, 140);
            Button btn_read = new Button();
            btn_read.Text = "Read";
            btn_read.SetBounds(190, 180, 100, 28);
            btn_read.Click += new EventHandler(btn_read_Click);
            Button btn_Set = new Button();
            btn_Set.Text = "Set to meter";
            btn_Set.SetBounds(300, 180, 100, 28);
            btn_Set.Click += new EventHandler(btn_Set_Click);
            Button btn_exit = new Button();
            btn_exit.Text = "Exit";
            btn_exit.SetBounds(410, 180, 90, 28);
            btn_exit.Click += new EventHandler(btn_exit_Click);
            this.Controls.AddRange(new Control[] { btn_read, btn_Set, btn_exit });
            this.ClientSize = new System.Drawing.Size(515, 220);
            this.Name = "CoTSObjectForm";
            this.Text = "Change of tenant or supplier";
            this.ResumeLayout(false);
        }
    }
}

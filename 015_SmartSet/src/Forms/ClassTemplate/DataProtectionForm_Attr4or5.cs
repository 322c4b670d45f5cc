using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.SelfControl;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets the protection parameters of a data protection object: attribute 4 (for
    /// get) or 5 (for set), as the form is opened with.
    /// </summary>
    public class DataProtectionForm_Attr4or5 : ReadFormBase
    {
        private DataProtectionClass dataProtectionClass;
        private int attributeId;
        private CtrProtection_parameters ctrProtection_parameters;

        public DataProtectionForm_Attr4or5(DataProtectionClass _dataProtectionClass, DLMSOperator dlms, int attrId)
        {
            InitializeComponent();
            dlmsOper = dlms;
            dataProtectionClass = _dataProtectionClass;
            attributeId = attrId;
            this.Text = attrId == 4 ? "protection_parameters_get" : "protection_parameters_set";
        }

        private void Run(Button sender, string what, Func<bool> action)
        {
            if (dataProtectionClass == null || dlmsOper == null)
                return;
            RunAction(sender, what + " " + this.Text, action);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Run((Button)sender, Const.S_Read, delegate
            {
                if (attributeId == 4)
                {
                    bool ok = dataProtectionClass.Read_protection_parameters_get(dlmsOper);
                    if (ok)
                        ctrProtection_parameters.List_protection_parameters = dataProtectionClass.protection_parameters_get;
                    return ok;
                }
                bool done = dataProtectionClass.Read_protection_parameters_set(dlmsOper);
                if (done)
                    ctrProtection_parameters.List_protection_parameters = dataProtectionClass.protection_parameters_set;
                return done;
            });
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Run((Button)sender, Const.S_Set, delegate
            {
                if (attributeId == 4)
                {
                    dataProtectionClass.protection_parameters_get = ctrProtection_parameters.List_protection_parameters;
                    return dataProtectionClass.Set_protection_parameters_get(dlmsOper);
                }
                dataProtectionClass.protection_parameters_set = ctrProtection_parameters.List_protection_parameters;
                return dataProtectionClass.Set_protection_parameters_set(dlmsOper);
            });
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            ctrProtection_parameters = new CtrProtection_parameters();
            ctrProtection_parameters.SetBounds(12, 12, 620, 360);
            AddWithButtons(ctrProtection_parameters, NewButton("Read", new EventHandler(btn_read_Click)), NewButton("Set to meter", new EventHandler(btn_Set_Click)));
            this.ClientSize = new System.Drawing.Size(645, 425);
            this.Name = "DataProtectionForm_Attr4or5";
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.SelfControl;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets the protection object list (attribute 3) of a data protection object.
    /// </summary>
    public class DataProtectionForm_Attr3 : ReadFormBase
    {
        private DataProtectionClass dataProtectionClass;
        private CtrObject_definition ctrObject_definition;

        public DataProtectionForm_Attr3(DataProtectionClass _dataProtectionClass, DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
            dataProtectionClass = _dataProtectionClass;
        }

        private void Run(Button sender, string what, Func<bool> action)
        {
            if (dataProtectionClass == null || dlmsOper == null)
                return;
            RunAction(sender, what + " protection_object_list", action);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Run((Button)sender, Const.S_Read, delegate
            {
                bool ok = dataProtectionClass.Read_protection_object_list(dlmsOper);
                if (ok)
                    ctrObject_definition.List_object_definition = dataProtectionClass.protection_object_list;
                return ok;
            });
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Run((Button)sender, Const.S_Set, delegate
            {
                dataProtectionClass.protection_object_list = ctrObject_definition.List_object_definition;
                return dataProtectionClass.Set_protection_object_list(dlmsOper);
            });
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            ctrObject_definition = new CtrObject_definition();
            ctrObject_definition.SetBounds(12, 12, 620, 360);
            AddWithButtons(ctrObject_definition, NewButton("Read", new EventHandler(btn_read_Click)), NewButton("Set to meter", new EventHandler(btn_Set_Click)));
            this.ClientSize = new System.Drawing.Size(645, 425);
            this.Name = "DataProtectionForm_Attr3";
            this.Text = "protection_object_list";
            this.ResumeLayout(false);
        }
    }
}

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
    public class DataProtectionForm_Attr3 : BasicForm
    {
        private DLMSOperator dlmsOper;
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
            Global.Start(sender, this);
            try
            {
                if (action())
                    ShowStatusText(what + " protection_object_list " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText(what + " protection_object_list " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender, this);
            }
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

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            ctrObject_definition = new CtrObject_definition();
            ctrObject_definition.SetBounds(12, 12, 620, 360);
            Button btn_read = new Button();
            btn_read.Text = "Read";
            btn_read.SetBounds(312, 384, 100, 28);
            btn_read.Click += new EventHandler(btn_read_Click);
            Button btn_Set = new Button();
            btn_Set.Text = "Set to meter";
            btn_Set.SetBounds(422, 384, 100, 28);
            btn_Set.Click += new EventHandler(btn_Set_Click);
            Button btn_exit = new Button();
            btn_exit.Text = "Exit";
            btn_exit.SetBounds(532, 384, 100, 28);
            btn_exit.Click += new EventHandler(btn_exit_Click);
            this.Controls.AddRange(new Control[] { ctrObject_definition, btn_read, btn_Set, btn_exit });
            this.ClientSize = new System.Drawing.Size(645, 425);
            this.Name = "DataProtectionForm_Attr3";
            this.Text = "protection_object_list";
            this.ResumeLayout(false);
        }
    }
}

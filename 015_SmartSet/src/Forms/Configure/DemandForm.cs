using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The billing management editor: the billing (demand reset) schedule in the single action schedule editor of
    /// GPRSSingleActionForm (script, type, execution times), and the reset lock time kept beside it with its enable
    /// (Const.DiBresetlocktime, Const.DiBenableresetlocktime), read and set through SingleActionSchedule as MeterClass's
    /// batch setting reads and sets the billing management.
    /// </summary>
    public class DemandForm : GPRSSingleActionForm
    {
        protected GroupBox gbResetLockTime = new GroupBox();
        protected Label lab_ResetLockTime = new Label();
        protected TextBox tb_ResetLockTime = new TextBox();
        protected CheckBox ck_EnableResetLockTime = new CheckBox();
        protected Button btn_ReadResetLockTime = new Button(), btn_SetResetLockTime = new Button();

        public DemandForm()
        {
            InitResetLockTime();
        }

        public DemandForm(DLMSOperator dlmsoper, SingleActionSchedule demandreset)
            : base(dlmsoper, demandreset)
        {
            InitResetLockTime();
        }

        /// <summary>The reset lock group, below the execution times.</summary>
        private void InitResetLockTime()
        {
            lab_ResetLockTime.Text = Const.S_ResetLockTime;
            lab_ResetLockTime.AutoSize = true;
            lab_ResetLockTime.Location = new Point(10, 24);
            tb_ResetLockTime.Location = new Point(140, 20);
            ck_EnableResetLockTime.Text = Const.S_EnableResetLockTime;
            ck_EnableResetLockTime.AutoSize = true;
            ck_EnableResetLockTime.Location = new Point(10, 50);
            btn_ReadResetLockTime.Name = "btn_ReadResetLockTime";
            btn_ReadResetLockTime.Text = "Read";
            btn_ReadResetLockTime.Location = new Point(429, 20);
            btn_ReadResetLockTime.Click += btn_ReadResetLockTime_Click;
            btn_SetResetLockTime.Name = "btn_SetResetLockTime";
            btn_SetResetLockTime.Text = "Set";
            btn_SetResetLockTime.Location = new Point(510, 20);
            btn_SetResetLockTime.Click += btn_SetResetLockTime_Click;
            gbResetLockTime.Text = Const.S_ResetLockTime;
            gbResetLockTime.Location = new Point(3, 412);
            gbResetLockTime.Size = new Size(618, 80);
            gbResetLockTime.Controls.AddRange(new Control[] { lab_ResetLockTime, tb_ResetLockTime, ck_EnableResetLockTime, btn_ReadResetLockTime, btn_SetResetLockTime });
            tabPage1.Controls.Add(gbResetLockTime);
            tabPage1.Text = "Billing Management";
        }

        private void btn_ReadResetLockTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadResetLockTime();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_SetResetLockTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetResetLockTime();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void ReadResetLockTime()
        {
            if (singleAction.GetResetLockTime(dlmsOper))
            {
                tb_ResetLockTime.Text = singleAction.ResetLockTime;
                ShowStatusText(Const.S_ReadResetLockTimeSucc);
            }
            else
                ShowStatusText(Const.S_ReadResetLockTimeFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            if (singleAction.ReadEnableResetLockTime(dlmsOper))
            {
                ck_EnableResetLockTime.Checked = singleAction.EnableResetLockTime;
                ShowStatusText(Const.S_ReadEnableResetLockTimeSucc);
            }
            else
                ShowStatusText(Const.S_ReadEnableResetLockTimeFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }

        private void SetResetLockTime()
        {
            singleAction.ResetLockTime = tb_ResetLockTime.Text.Trim();
            singleAction.EnableResetLockTime = ck_EnableResetLockTime.Checked;
            if (singleAction.SetResetLockTime(dlmsOper))
                ShowStatusText(Const.S_SetResetLockTimeSucc);
            else
                ShowStatusText(Const.S_SetResetLockTimeFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            if (singleAction.SetEnableResetLockTime(dlmsOper))
                ShowStatusText(Const.S_SetEnableResetLockTimeSucc);
            else
                ShowStatusText(Const.S_SetEnableResetLockTimeFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }
    }
}

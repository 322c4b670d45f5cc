using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Reads one structure attribute into a grid (one row per member, named by StructInfo, numbers
    /// in decimal) and writes the grid back.
    /// </summary>
    public class StructForm : SmartSet.Forms.Read.TabPageForm
    {
        private DLMSOperator dlmsOper;
        private StructClass structClass;
        protected DataGridView dgv_Members = new DataGridView();

        public StructForm()
        {
        }

        public StructForm(DLMSOperator dlmsoper, StructClass dat)
        {
            dlmsOper = dlmsoper;
            structClass = dat;
            tabPage1.Text = dat.name;
            dgv_Members.Dock = DockStyle.Fill;
            dgv_Members.AllowUserToAddRows = false;
            dgv_Members.Columns.Add("Name", "Name");
            dgv_Members.Columns.Add("Value", "Value");
            dgv_Members.Columns[0].ReadOnly = true;
            foreach (KeyValuePair<string, string> kv in dat.StructInfo)
                dgv_Members.Rows.Add(kv.Key, "");
            tabPage1.Controls.Add(dgv_Members);
            btn_read.Click += (s, e) => Run((Button)s, Read);
            btn_Set.Click += (s, e) => Run((Button)s, Set);
            btn_Set.Visible = dat.ShowType != EN_ShowType.ST_Read;
        }

        private void Run(Button button, Action action)
        {
            Global.Start(button, this);
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private void Read()
        {
            structClass.Read(dlmsOper);
            for (int i = 0; i < structClass.Members.Count && i < dgv_Members.Rows.Count; i++)
                dgv_Members.Rows[i].Cells[1].Value = StructValues.Show(structClass.Members[i].Key, structClass.Members[i].Value);
            ShowStatusText(Const.S_ReadSuccess, en_state.en_normal);
        }

        private void Set()
        {
            structClass.Members = StructValues.Collect(structClass.StructInfo, i => dgv_Members.Rows[i].Cells[1].Value);
            if (structClass.Set(dlmsOper))
                ShowStatusText(Const.S_SetSuccess, en_state.en_normal);
            else
                ShowStatusText(Const.S_SetFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }
    }
}

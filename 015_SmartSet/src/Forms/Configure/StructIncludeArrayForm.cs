using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Reads a structure holding an array into two grids, the structure's own members above and
    /// the array's elements below (one row each), and writes both back.
    /// </summary>
    public class StructIncludeArrayForm : SmartSet.Forms.Read.TabPageForm
    {
        private DLMSOperator dlmsOper;
        private StructIncludeArrayClass structClass;
        protected DataGridView dgv_Members = new DataGridView();
        protected DataGridView dgv_Array = new DataGridView();

        public StructIncludeArrayForm()
        {
        }

        public StructIncludeArrayForm(DLMSOperator dlmsoper, StructIncludeArrayClass dat)
        {
            dlmsOper = dlmsoper;
            structClass = dat;
            tabPage1.Text = dat.name;
            dgv_Members.Dock = DockStyle.Top;
            dgv_Members.Height = 160;
            dgv_Members.AllowUserToAddRows = false;
            dgv_Members.Columns.Add("Name", "Name");
            dgv_Members.Columns.Add("Value", "Value");
            dgv_Members.Columns[0].ReadOnly = true;
            foreach (string key in dat.StructInfo.Keys)
                dgv_Members.Rows.Add(key, "");
            dgv_Array.Dock = DockStyle.Fill;
            foreach (string key in dat.ArrayInfo.Keys)
                dgv_Array.Columns.Add(key, key);
            tabPage1.Controls.Add(dgv_Array);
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
            dgv_Array.Rows.Clear();
            foreach (List<KeyValuePair<string, string>> row in structClass.Rows)
            {
                object[] cells = new object[dgv_Array.Columns.Count];
                for (int j = 0; j < cells.Length && j < row.Count; j++)
                    cells[j] = StructValues.Show(row[j].Key, row[j].Value);
                dgv_Array.Rows.Add(cells);
            }
            ShowStatusText(Const.S_ReadSuccess, en_state.en_normal);
        }

        private void Set()
        {
            structClass.Members = StructValues.Collect(structClass.StructInfo, i => dgv_Members.Rows[i].Cells[1].Value);
            structClass.Rows.Clear();
            for (int r = 0; r < dgv_Array.Rows.Count; r++)
            {
                if (dgv_Array.Rows[r].IsNewRow) continue;
                DataGridViewRow row = dgv_Array.Rows[r];
                structClass.Rows.Add(StructValues.Collect(structClass.ArrayInfo, i => row.Cells[i].Value));
            }
            if (structClass.Set(dlmsOper))
                ShowStatusText(Const.S_SetSuccess, en_state.en_normal);
            else
                ShowStatusText(Const.S_SetFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }
    }
}

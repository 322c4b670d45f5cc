using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.ClassTemplate.Jade;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The billing script table editor (class 9, attribute 2: the scripts): Read lists the scripts'
    /// actions, a double-click on one edits it, Set writes the scripts back through
    /// ScriptTableClass; Execute runs the chosen script.
    /// </summary>
    public class MensaBillingScriptForm : ScriptTableForm
    {
        protected Button btn_Set = new Button();

        public MensaBillingScriptForm()
        {
            AddSet();
        }

        public MensaBillingScriptForm(ScriptTableClass scripttableclass, DLMSOperator dlmsoper)
            : base(scripttableclass, dlmsoper)
        {
            AddSet();
        }

        private void AddSet()
        {
            btn_Set.Name = "btn_Set";
            btn_Set.Text = "Set";
            btn_Set.Dock = DockStyle.Bottom;
            btn_Set.Height = 26;
            btn_Set.Click += btn_Set_Click;
            gb_Output.Controls.Add(btn_Set);
            lv_Scripts.DoubleClick += lv_Scripts_DoubleClick;
        }

        /// <summary>
        /// Edits the action of the chosen row (the rows follow the scripts and their actions in
        /// order) in the action specification editor.
        /// </summary>
        private void lv_Scripts_DoubleClick(object sender, EventArgs e)
        {
            if (scriptTableClass == null || lv_Scripts.SelectedItems.Count == 0)
                return;
            ListViewItem item = lv_Scripts.SelectedItems[0];
            int row = item.Index;
            foreach (ScriptDescription script in scriptTableClass.Scripts)
            {
                if (script.ActionSpecifications == null)
                    continue;
                if (row < script.ActionSpecifications.Count)
                {
                    ActionSpecificationForm df = new ActionSpecificationExForm();
                    df.actionSpecification = script.ActionSpecifications[row];
                    df.bEdit = true;
                    if (df.ShowDialog() == DialogResult.OK)
                    {
                        script.ActionSpecifications[row] = df.actionSpecification;
                        string[] texts = ActionRow(script.ScriptId, df.actionSpecification);
                        for (int i = 0; i < texts.Length; i++)
                            item.SubItems[i].Text = texts[i];
                    }
                    return;
                }
                row -= script.ActionSpecifications.Count;
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (scriptTableClass == null)
                    return;
                if (scriptTableClass.SetScript(dlmsOper))
                    ShowStatusText("Set script table " + Const.S_Succ);
                else
                    ShowStatusText("Set script table " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}

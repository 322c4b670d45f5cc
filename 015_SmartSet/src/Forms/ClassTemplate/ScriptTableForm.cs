using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// A script table: Read lists its scripts and their actions (left), Execute runs the script
    /// chosen in the id box (bottom).
    /// </summary>
    public class ScriptTableForm : BasicForm
    {
        protected ScriptTableClass scriptTableClass;
        protected DLMSOperator dlmsOper;

        protected Panel pnl_Output;
        protected GroupBox gb_Output;
        protected ListView lv_Scripts;
        protected Button btn_Read;
        protected Panel pnlAction;
        protected ComboBox cb_ScriptId;
        protected Button btn_Action;

        public ScriptTableForm()
        {
            InitializeComponent();
        }

        public ScriptTableForm(ScriptTableClass ScriptTable, DLMSOperator DlmsOper)
        {
            InitializeComponent();
            scriptTableClass = ScriptTable;
            dlmsOper = DlmsOper;
        }

        protected void btn_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (scriptTableClass == null)
                    return;
                if (!scriptTableClass.ReadDisconnectorScript(dlmsOper))
                {
                    ShowStatusText("Read script table " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return;
                }
                lv_Scripts.Items.Clear();
                cb_ScriptId.Items.Clear();
                foreach (ScriptDescription script in scriptTableClass.Scripts)
                {
                    cb_ScriptId.Items.Add(script.ScriptId);
                    if (script.ActionSpecifications == null)
                        continue;
                    foreach (ActionSpecification action in script.ActionSpecifications)
                        lv_Scripts.Items.Add(new ListViewItem(ActionRow(script.ScriptId, action)));
                }
                if (cb_ScriptId.Items.Count > 0)
                    cb_ScriptId.SelectedIndex = 0;
                ShowStatusText("Read script table " + Const.S_Succ);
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

        /// <summary>
        /// A row of the list: the script's id and the action's service, class, OBIS, index and parameter.
        /// </summary>
        protected static string[] ActionRow(ushort scriptId, ActionSpecification action)
        {
            return new string[] { scriptId.ToString(), action.ServiceId.ToString(), action.ClassId.ToString(),
                Common.Common.Hex2OBISCode(action.Obis), action.Index.ToString(), action.Parameter };
        }

        protected void btn_Action_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ushort id;
                if (scriptTableClass == null || !ushort.TryParse(cb_ScriptId.Text, out id))
                {
                    DialogForm.Msg("Please enter the script id.");
                    return;
                }
                if (scriptTableClass.Execute(dlmsOper, id))
                    ShowStatusText("Execute action " + id + " :" + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText("Execute action " + id + " :" + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void InitializeComponent()
        {
            this.pnl_Output = new Panel() { Dock = DockStyle.Fill };
            this.gb_Output = new GroupBox() { Text = "Scripts", Dock = DockStyle.Left, Width = 272 };
            this.lv_Scripts = new ListView() { View = View.Details, FullRowSelect = true, GridLines = true, Dock = DockStyle.Fill };
            foreach (string col in new string[] { "Script", "Service", "Class", "OBIS", "Index", "Parameter" })
                this.lv_Scripts.Columns.Add(col, 70);
            this.btn_Read = new Button() { Text = "Read", Dock = DockStyle.Bottom, Height = 26 };
            this.btn_Read.Click += new EventHandler(this.btn_Read_Click);
            this.gb_Output.Controls.Add(this.lv_Scripts);
            this.gb_Output.Controls.Add(this.btn_Read);
            this.pnlAction = new Panel() { Dock = DockStyle.Bottom, Height = 26 };
            this.cb_ScriptId = new ComboBox() { Location = new System.Drawing.Point(0, 1), Width = 101 };
            this.btn_Action = new Button() { Text = "Execute", Location = new System.Drawing.Point(110, 0), Size = new System.Drawing.Size(90, 26) };
            this.btn_Action.Click += new EventHandler(this.btn_Action_Click);
            this.pnlAction.Controls.Add(this.cb_ScriptId);
            this.pnlAction.Controls.Add(this.btn_Action);
            this.pnl_Output.Controls.Add(this.pnlAction);
            this.pnl_Output.Controls.Add(this.gb_Output);
            this.Controls.Add(this.pnl_Output);
            this.ClientSize = new System.Drawing.Size(650, 480);
            this.Name = "ScriptTableForm";
            this.Text = "Script Table";
        }
    }
}

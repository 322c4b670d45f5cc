using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// The register monitor page the Jade form lays out: the thresholds (attribute 2), the
    /// monitored value (attribute 3) and the actions (attribute 4), each group with its Read and
    /// Set, and Read and Set for all of them below. The base form's generic rows are hidden under
    /// it. InitializeComponent then adds the threshold grid and places the controls.
    /// </summary>
    public partial class JadeRegisterMonitorForm
    {
        protected TabControl tabControl1;
        protected TabPage tabPage1;
        protected Panel panel1;
        protected Button btn_read;
        protected Button btn_Set;

        protected GroupBox gb_Threshold;
        protected ListView lv_Thresholds;
        protected Button btn_ReadThreshold;

        protected GroupBox gb_MonVal;
        protected TextBox tb_ClassID;
        protected TextBox tb_LogicalName;
        protected TextBox tb_Attr;
        protected Button btn_MonValue_Read;

        protected GroupBox gb_Actions;
        protected DataGridView gv_Actions;
        protected Button btn_ReadActions;
        protected Button btn_SetActions;
        protected Button btn_Add;
        protected Button btn_Del;

        private static Button NewButton(string text, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Size = new Size(80, 26);
            b.UseVisualStyleBackColor = true;
            if (click != null) b.Click += click;
            return b;
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Text = text;
            l.Location = new Point(x, y);
            return l;
        }

        private void CreateRegisterMonitorControls()
        {
            if (items != null)
            {
                items.Visible = false;
            }
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            panel1 = new Panel();

            gb_Threshold = new GroupBox();
            gb_Threshold.Text = "Thresholds";
            lv_Thresholds = new ListView();
            btn_ReadThreshold = NewButton("Read", btn_ReadThreshold_Click);
            gb_Threshold.Controls.Add(lv_Thresholds);
            gb_Threshold.Controls.Add(btn_ReadThreshold);

            gb_MonVal = new GroupBox();
            gb_MonVal.Text = "Monitored value";
            tb_ClassID = new TextBox();
            tb_ClassID.Location = new Point(14, 42);
            tb_ClassID.Width = 70;
            tb_LogicalName = new TextBox();
            tb_LogicalName.Location = new Point(100, 42);
            tb_LogicalName.Width = 170;
            tb_Attr = new TextBox();
            tb_Attr.Location = new Point(286, 42);
            tb_Attr.Width = 60;
            btn_MonValue_Read = NewButton("Read", btn_MonValue_Read_Click);
            gb_MonVal.Controls.AddRange(new Control[] {
                NewLabel("Class ID", 14, 22), NewLabel("Logical name", 100, 22), NewLabel("Attribute", 286, 22),
                tb_ClassID, tb_LogicalName, tb_Attr, btn_MonValue_Read });

            gb_Actions = new GroupBox();
            gb_Actions.Text = "Actions";
            gv_Actions = new DataGridView();
            gv_Actions.Location = new Point(14, 22);
            gv_Actions.Size = new Size(499, 178);
            gv_Actions.AllowUserToAddRows = false;
            gv_Actions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gv_Actions.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gv_Actions.Columns.Add("UpScript", "Up script");
            gv_Actions.Columns.Add("UpSelector", "Up selector");
            gv_Actions.Columns.Add("DownScript", "Down script");
            gv_Actions.Columns.Add("DownSelector", "Down selector");
            btn_ReadActions = NewButton("Read", btn_ReadActions_Click);
            btn_SetActions = NewButton("Set", btn_SetActions_Click);
            btn_Add = NewButton("Add", btn_Add_Click);
            btn_Del = NewButton("Del", btn_Del_Click);
            gb_Actions.Controls.AddRange(new Control[] { gv_Actions, btn_ReadActions, btn_SetActions, btn_Add, btn_Del });

            tabPage1.Controls.AddRange(new Control[] { gb_Threshold, gb_MonVal, gb_Actions });
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Dock = DockStyle.Fill;

            btn_read = NewButton("Read", btn_read_Click);
            btn_read.Location = new Point(430, 6);
            btn_Set = NewButton("Set", btn_Set_Click);
            btn_Set.Location = new Point(530, 6);
            panel1.Controls.Add(btn_read);
            panel1.Controls.Add(btn_Set);
            panel1.Dock = DockStyle.Bottom;
            panel1.Height = 40;

            Controls.Add(tabControl1);
            Controls.Add(panel1);
            tabControl1.BringToFront();
        }

        /// <summary>
        /// Runs a read behind its button: Start and End bracket it and a thrown error is shown.
        /// </summary>
        private void RunRead(object sender, Func<bool> read, string what, Action show)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (registerMonitorClass == null) return;
                if (read())
                {
                    show();
                    ShowStatusText(Const.S_Read + what + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + what + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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

        private void btn_ReadThreshold_Click(object sender, EventArgs e)
        {
            RunRead(sender, () => registerMonitorClass.ReadThreshold(dlmsOperator), gb_Threshold.Text, ShowThreshold);
        }

        private void btn_MonValue_Read_Click(object sender, EventArgs e)
        {
            RunRead(sender, () => registerMonitorClass.ReadMonitorValue(dlmsOperator), gb_MonVal.Text, ShowMonitoredValue);
        }

        private void btn_ReadActions_Click(object sender, EventArgs e)
        {
            RunRead(sender, () => registerMonitorClass.ReadActions(dlmsOperator), gb_Actions.Text, ShowActions);
        }

        /// <summary>
        /// Reads every section whose Read button the rights leave visible.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (btn_ReadThreshold.Visible) btn_ReadThreshold_Click(sender, e);
            if (btn_MonValue_Read.Visible) btn_MonValue_Read_Click(sender, e);
            if (btn_ReadActions.Visible) btn_ReadActions_Click(sender, e);
        }

        private void ShowMonitoredValue()
        {
            ValueObject value = registerMonitorClass.MonitoredValue;
            tb_ClassID.Text = value.ClassId.ToString();
            tb_LogicalName.Text = string.IsNullOrEmpty(value.OBIS) ? "" : SmartSet.Common.Common.Hex2OBISCode(value.OBIS);
            tb_Attr.Text = value.AttributeIndex.ToString();
        }

        /// <summary>
        /// One row per action set: the up and down scripts in dotted form with their selectors.
        /// </summary>
        private void ShowActions()
        {
            gv_Actions.Rows.Clear();
            if (registerMonitorClass.Actions == null) return;
            foreach (ActionSet set in registerMonitorClass.Actions)
            {
                gv_Actions.Rows.Add(
                    string.IsNullOrEmpty(set.UpAction.ScriptName) ? "" : SmartSet.Common.Common.Hex2OBISCode(set.UpAction.ScriptName),
                    set.UpAction.ScriptSelector.ToString(),
                    string.IsNullOrEmpty(set.DownAction.ScriptName) ? "" : SmartSet.Common.Common.Hex2OBISCode(set.DownAction.ScriptName),
                    set.DownAction.ScriptSelector.ToString());
            }
        }

        /// <summary>
        /// Writes the grid, in its order, as the action sets; a selector must be a number from 0
        /// to 65535, or the error is shown and nothing is written.
        /// </summary>
        private void btn_SetActions_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (registerMonitorClass == null) return;
                List<ActionSet> list = new List<ActionSet>();
                foreach (DataGridViewRow row in gv_Actions.Rows)
                {
                    ActionSet set = new ActionSet();
                    set.UpAction.ScriptName = SmartSet.Common.Common.OBISCode2Hex(Convert.ToString(row.Cells[0].Value));
                    set.UpAction.ScriptSelector = Convert.ToUInt16(Convert.ToString(row.Cells[1].Value));
                    set.DownAction.ScriptName = SmartSet.Common.Common.OBISCode2Hex(Convert.ToString(row.Cells[2].Value));
                    set.DownAction.ScriptSelector = Convert.ToUInt16(Convert.ToString(row.Cells[3].Value));
                    list.Add(set);
                }
                registerMonitorClass.Actions = list;
                if (registerMonitorClass.SetActions(dlmsOperator))
                {
                    ShowStatusText(Const.S_Set + gb_Actions.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_Actions.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // A new row starts with empty scripts and selector 0; its scripts are filled in before Set.
            gv_Actions.Rows.Add("", "0", "", "0");
        }

        private void btn_Del_Click(object sender, EventArgs e)
        {
            if (gv_Actions.SelectedRows.Count > 0)
            {
                gv_Actions.Rows.RemoveAt(gv_Actions.SelectedRows[0].Index);
            }
        }
    }
}

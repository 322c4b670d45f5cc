/*
 * A Windows Forms panel that reads and writes a list of demand management periods through a
 * DataClass and a DLMSOperator passed in by the caller. Read asks the DataClass to fetch its value
 * and, on success, copies each period into a five-column grid. Set first checks that every cell is
 * filled, then converts each row back into a period object and hands the list to the DataClass for
 * writing. Cell edits are filtered key by key, and the two datetime columns are checked against a
 * pattern when the user leaves the cell. Outcomes reach the caller through the DelegateRecvState
 * callback and are also shown as a pass or fail icon at the bottom of the panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BLL;
using SmartSet;
using SmartSet.Common;
using SmartSet.Forms;
using System.Text.RegularExpressions;

namespace SmartSet.Forms.ClassTemplate
{
    public class DemandManagementPeriodDefinitionPanel : Panel
    {
        /// <summary>
        /// Link used for every read and write; its GetClassDLMS.ErrorMessage supplies the text
        /// appended to each failure message.
        /// </summary>
        private DLMSOperator dlmsOper = null;
        /// <summary>
        /// Object that performs the actual get and set. Its Name becomes the group box title and
        /// its Value holds the list shown in the grid. It may be null, in which case Read and Set
        /// do nothing and return false.
        /// </summary>
        private DataClass dataClass = null;
        /// <summary>
        /// Text editor of the cell currently being edited, captured in EditingControlShowing so
        /// that its key presses can be filtered.
        /// </summary>
        public DataGridViewTextBoxEditingControl CellEdit;
        /// <summary>
        /// Callback for status messages; ShowStatusText does nothing while it is null.
        /// </summary>
        public Common.Forms.DelegateRecvState onDelegateRecState = null;
        private System.Windows.Forms.GroupBox gb_DemandManagementPeriodDefinition;
        private System.Windows.Forms.Panel pnl_Button;
        private System.Windows.Forms.Button btn_ReadI;
        private System.Windows.Forms.Button btn_SetI;
        private System.Windows.Forms.Label lab_Format;
        private System.Windows.Forms.DataGridView gv_DemandManagementPeriodDefinition;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.PictureBox pb_Pass;
        /// <summary>
        /// Period type column. It is a combo box whose stored value is a byte (1 or 2) and whose
        /// displayed text comes from the table built in InitInterface.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.PictureBox pb_Fail;
        /// <summary>
        /// Storing the callback both here and in dataClass lets the panel's own messages and the
        /// messages raised inside dataClass reach the same receiver. When dataClass is null, only
        /// the panel keeps the callback.
        /// </summary>
        public Common.Forms.DelegateRecvState DelegateRecvState
        {
            set
            {
                onDelegateRecState = value;
                if (this.dataClass != null)
                {
                    this.dataClass.onDelegateRecState = value;
                }
            }

            get { return onDelegateRecState; }
        }

        /// <summary>
        /// dataClass must be assigned before InitInterface runs, because the group box title is
        /// taken from dataClass.Name at the end of that method.
        /// </summary>
        public DemandManagementPeriodDefinitionPanel(DataClass data, DLMSOperator dlms)
        {
            dataClass = data;
            dlmsOper = dlms;
            InitInterface();
        }

        /// <summary>
        /// Builds the control tree by hand: a group box filling the panel holds a grid that fills
        /// the remaining space, a button column docked right and a status strip docked bottom.
        /// Layout is suspended while properties are set and resumed at the end, so docking is
        /// computed once.
        /// </summary>
        private void InitInterface()
        {
            gb_DemandManagementPeriodDefinition = new System.Windows.Forms.GroupBox();
            pnl_Bottom = new System.Windows.Forms.Panel();
            pb_Fail = new System.Windows.Forms.PictureBox();
            pb_Pass = new System.Windows.Forms.PictureBox();
            lab_Format = new System.Windows.Forms.Label();
            gv_DemandManagementPeriodDefinition = new System.Windows.Forms.DataGridView();
            Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pnl_Button = new System.Windows.Forms.Panel();
            btn_ReadI = new System.Windows.Forms.Button();
            btn_SetI = new System.Windows.Forms.Button();
            this.gb_DemandManagementPeriodDefinition.SuspendLayout();
            this.pnl_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_DemandManagementPeriodDefinition)).BeginInit();
            this.pnl_Button.SuspendLayout();
            this.SuspendLayout();

            this.Controls.Add(this.gb_DemandManagementPeriodDefinition);
            this.Size = new System.Drawing.Size(638, 161);
            // 
            // gb_DemandManagementPeriodDefinition
            // 
            this.gb_DemandManagementPeriodDefinition.Controls.Add(this.pnl_Bottom);
            this.gb_DemandManagementPeriodDefinition.Controls.Add(this.gv_DemandManagementPeriodDefinition);
            this.gb_DemandManagementPeriodDefinition.Controls.Add(this.pnl_Button);
            this.gb_DemandManagementPeriodDefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_DemandManagementPeriodDefinition.Location = new System.Drawing.Point(0, 0);
            this.gb_DemandManagementPeriodDefinition.Name = "gb_DemandManagementPeriodDefinition";
            this.gb_DemandManagementPeriodDefinition.Size = new System.Drawing.Size(638, 161);
            this.gb_DemandManagementPeriodDefinition.TabIndex = 1;
            this.gb_DemandManagementPeriodDefinition.TabStop = false;
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Controls.Add(this.pb_Fail);
            this.pnl_Bottom.Controls.Add(this.pb_Pass);
            this.pnl_Bottom.Controls.Add(this.lab_Format);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Location = new System.Drawing.Point(3, 119);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(558, 24);
            this.pnl_Bottom.TabIndex = 27;
            // 
            // pb_Fail
            // 
            this.pb_Fail.Location = new System.Drawing.Point(8, 4);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 25;
            this.pb_Fail.TabStop = false;
            // The pass and fail icons are loaded from the img folder under the application base
            // directory when the panel is built. Both sit at the same spot and start hidden, and
            // SetImageStatus shows at most one of them.
            this.pb_Fail.Image = new System.Drawing.Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img\\fail.ico");
            this.pb_Fail.Visible = false;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Location = new System.Drawing.Point(8, 4);
            this.pb_Pass.Name = "pb_Pass";
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 24;
            this.pb_Pass.TabStop = false;
            this.pb_Pass.Image = new System.Drawing.Bitmap(AppDomain.CurrentDomain.BaseDirectory + "img\\pass.ico");
            this.pb_Pass.Visible = false;
            // 
            // lab_Format
            // 
            this.lab_Format.AutoSize = true;
            this.lab_Format.Font = new System.Drawing.Font("Arial", 9F);
            this.lab_Format.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lab_Format.Location = new System.Drawing.Point(41, 5);
            this.lab_Format.Name = "lab_Format";
            this.lab_Format.Size = new System.Drawing.Size(245, 15);
            this.lab_Format.TabIndex = 8;
            // Shows the same layout the datetime columns accept: a four-digit year, then month,
            // day, day of week, hour, minute and second, each of which may also be written with f
            // or F.
            this.lab_Format.Text = "(Datetime format: yyyy-mm-dd ww hh:nn:ss)";
            // 
            // gv_DemandManagementPeriodDefinition
            // 
            this.gv_DemandManagementPeriodDefinition.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_DemandManagementPeriodDefinition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_DemandManagementPeriodDefinition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.gv_DemandManagementPeriodDefinition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_DemandManagementPeriodDefinition.Location = new System.Drawing.Point(3, 18);
            this.gv_DemandManagementPeriodDefinition.Name = "gv_DemandManagementPeriodDefinition";
            this.gv_DemandManagementPeriodDefinition.RowTemplate.Height = 23;
            this.gv_DemandManagementPeriodDefinition.Size = new System.Drawing.Size(558, 101);
            this.gv_DemandManagementPeriodDefinition.TabIndex = 26;
            // CellValidating rejects badly formed datetimes and sets a row error; CellValidated
            // clears that error once a cell passes.
            this.gv_DemandManagementPeriodDefinition.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_DemandManagementPeriodDefinition_CellValidated);
            this.gv_DemandManagementPeriodDefinition.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gv_DemandManagementPeriodDefinition_CellValidating);
            this.gv_DemandManagementPeriodDefinition.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gv_DemandManagementPeriodDefinition_EditingControlShowing);
            // This handler has an empty body, so a grid data error, such as a period type value
            // missing from the combo box list, does not bring up the grid's default error dialog.
            this.gv_DemandManagementPeriodDefinition.DataError += new DataGridViewDataErrorEventHandler(gv_DemandManagementPeriodDefinition_DataError);

            this.gv_DemandManagementPeriodDefinition.BringToFront();

            // Lookup table for the period type combo column. The byte in Value is what the cell
            // stores and what is sent through dataClass; Name is what the user sees. For example,
            // choosing "(2)critical" stores 2.
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Name", typeof(System.String)));
            dt.Columns.Add(new DataColumn("Value", typeof(System.Byte)));
            dt.Rows.Add(new object[] { "(1)non-critical", 1 });
            dt.Rows.Add(new object[] { "(2)critical", 2 });
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Type of period";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = DataGridViewTriState.True;
            this.Column1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Column1.DataSource = dt;
            this.Column1.DisplayMember = "Name";
            this.Column1.ValueMember = "Value";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Start datetime";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "End datetime";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Decrease percentage(%)";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Absolute power value(W)";
            this.Column5.Name = "Column5";
            // 
            // pnl_Button
            // 
            this.pnl_Button.Controls.Add(this.btn_ReadI);
            this.pnl_Button.Controls.Add(this.btn_SetI);
            this.pnl_Button.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Button.Location = new System.Drawing.Point(561, 18);
            this.pnl_Button.Name = "pnl_Button";
            this.pnl_Button.Size = new System.Drawing.Size(74, 125);
            this.pnl_Button.TabIndex = 25;
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Location = new System.Drawing.Point(4, 28);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadI.TabIndex = 21;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            this.btn_ReadI.Click += new System.EventHandler(this.btn_ReadI_Click);
            // 
            // btn_SetI
            // 
            this.btn_SetI.Location = new System.Drawing.Point(4, 70);
            this.btn_SetI.Name = "btn_SetI";
            this.btn_SetI.Size = new System.Drawing.Size(66, 27);
            this.btn_SetI.TabIndex = 22;
            this.btn_SetI.Text = "Set";
            this.btn_SetI.UseVisualStyleBackColor = true;
            this.btn_SetI.Click += new System.EventHandler(this.btn_SetI_Click);

            this.gb_DemandManagementPeriodDefinition.ResumeLayout(false);
            this.pnl_Bottom.ResumeLayout(false);
            this.pnl_Bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_DemandManagementPeriodDefinition)).EndInit();
            this.pnl_Button.ResumeLayout(false);
            this.ResumeLayout(false);
            if (dataClass != null)
            { gb_DemandManagementPeriodDefinition.Text = dataClass.Name; }
        }

        /// <summary>
        /// Empty handler: grid data errors are neither shown nor logged.
        /// </summary>
        void gv_DemandManagementPeriodDefinition_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// The button stays disabled during the write so it cannot be pressed again mid-operation.
        /// Any exception from the set path, such as a numeric conversion overflow, is shown as
        /// error status text instead of escaping, and the finally block re-enables the button.
        /// </summary>
        private void btn_SetI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            try
            {
                SetDemandManagementPeriodDefinition();
            }
            catch (Exception eError)
            {
                ShowStatusText(eError.Message, en_state.en_error);
            }
            finally
            {
                (sender as Button).Enabled = true;
            }
        }

        /// <summary>
        /// Validation runs first so that FillDemandManagementPeriodList can call ToString on every
        /// cell without meeting a null. The whole grid is sent as one list. Success or failure text
        /// is built from the group box title plus the DLMS layer's error message, and the icon is
        /// updated to match. Returns false with no message when dataClass is null.
        /// </summary>
        public bool SetDemandManagementPeriodDefinition()
        {
            if (!CheckValid())
                return false;
            if (dataClass != null)
            {
                List<Melsazo.DLMS.DemandManagementPeriod> dl = FillDemandManagementPeriodList();
                if (dataClass.SetDemandManagementPeriod(dl, dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_DemandManagementPeriodDefinition.Text + " " + Const.S_Succ, en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_DemandManagementPeriodDefinition.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    SetImageStatus(en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Maps each filled row to one period in grid order, skipping the blank new-row at the
        /// bottom. Conversions follow the cell order: column 0 becomes a byte type, columns 1 and 2
        /// are parsed from the datetime text, column 3 becomes a signed byte and column 4 an
        /// unsigned 32-bit value. A percentage of "-10" becomes -10, but "200" does not fit a
        /// signed byte, so Convert throws OverflowException, which the Set button handler reports.
        /// </summary>
        private List<Melsazo.DLMS.DemandManagementPeriod> FillDemandManagementPeriodList()
        {
            List<Melsazo.DLMS.DemandManagementPeriod> dmpl = new List<Melsazo.DLMS.DemandManagementPeriod>();
            foreach (DataGridViewRow row in gv_DemandManagementPeriodDefinition.Rows)
            {
                if (!row.IsNewRow)
                {
                    Melsazo.DLMS.DemandManagementPeriod dmp = new Melsazo.DLMS.DemandManagementPeriod();
                    dmp.PeriodType = Convert.ToByte(row.Cells[0].Value);
                    dmp.StartDateTime = Global.DateTimeFormatStringToCustomDateTime(row.Cells[1].Value.ToString());
                    dmp.EndDateTime = Global.DateTimeFormatStringToCustomDateTime(row.Cells[2].Value.ToString());
                    dmp.DecreasePercentage = Convert.ToSByte(row.Cells[3].Value);
                    dmp.AbsolutePowerValue = Convert.ToUInt32(row.Cells[4].Value);
                    dmpl.Add(dmp);
                }
            }
            return dmpl;
        }

        /// <summary>
        /// Scans rows top to bottom and columns left to right, stopping at the first null or empty
        /// cell. It tells the user that cell's one-based position, makes it the current cell and
        /// focuses the grid. For example, an empty end datetime in the first row gives "Please fill
        /// row[1] column[3]". An empty grid passes.
        /// </summary>
        private bool CheckValid()
        {
            foreach (DataGridViewRow row in gv_DemandManagementPeriodDefinition.Rows)
            {
                if (!row.IsNewRow)
                {
                    for (int i = 0; i < gv_DemandManagementPeriodDefinition.Columns.Count; i++)
                    {
                        if (row.Cells[i].Value == null || String.IsNullOrEmpty(row.Cells[i].Value.ToString()))
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("Please fill row[" + (row.Index + 1).ToString() + "] column[" + (i + 1).ToString() + "]");
                            gv_DemandManagementPeriodDefinition.CurrentCell = row.Cells[i];
                            gv_DemandManagementPeriodDefinition.Focus();
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same pattern as the Set handler: the button is disabled for the duration, and
        /// exceptions, such as an unexpected type in the returned value, end up as error status
        /// text.
        /// </summary>
        private void btn_ReadI_Click(object sender, EventArgs e)
        {
            (sender as Button).Enabled = false;
            try
            {
                ReadDemandManagementPeriodDefinition();
            }
            catch (Exception eError)
            {
                ShowStatusText(eError.Message, en_state.en_error);
            }
            finally
            {
                (sender as Button).Enabled = true;
            }
        }

        /// <summary>
        /// dataClass.Get performs the read and leaves the result in dataClass.Value. The grid is
        /// refilled only after a successful read, so a failed read leaves the previous rows on
        /// screen.
        /// </summary>
        public bool ReadDemandManagementPeriodDefinition()
        {
            if (dataClass != null)
            {
                if (dataClass.Get(dlmsOper))
                {
                    ShowDemandManagementPeriodDefinition();
                    ShowStatusText(Const.S_Read + gb_DemandManagementPeriodDefinition.Text + " " + Const.S_Succ, en_state.en_normal);
                    SetImageStatus(en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_DemandManagementPeriodDefinition.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    SetImageStatus(en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces every row with one row per period. dataClass.Value must hold a List of
        /// DemandManagementPeriod; any other type makes the cast throw. Datetimes are formatted
        /// into text by Global.CustomDateTimeToDateTimeFormatString, and the write path parses that
        /// text with Global.DateTimeFormatStringToCustomDateTime.
        /// </summary>
        private void ShowDemandManagementPeriodDefinition()
        {
            if (dataClass != null && dataClass.Value != null)
            {
                gv_DemandManagementPeriodDefinition.Rows.Clear();
                foreach (Melsazo.DLMS.DemandManagementPeriod dmp in (List<Melsazo.DLMS.DemandManagementPeriod>)dataClass.Value)
                {
                    gv_DemandManagementPeriodDefinition.Rows.Add(new Object[] { dmp.PeriodType, Global.CustomDateTimeToDateTimeFormatString(dmp.StartDateTime), Global.CustomDateTimeToDateTimeFormatString(dmp.EndDateTime), dmp.DecreasePercentage, dmp.AbsolutePowerValue });
                }
            }
        }

        /// <summary>
        /// en_normal shows the pass icon and en_error the fail icon; any other state hides both.
        /// </summary>
        private void SetImageStatus(en_state en_state)
        {
            pb_Fail.Visible = en_state == SmartSet.en_state.en_error;
            pb_Pass.Visible = en_state == SmartSet.en_state.en_normal;
        }

        /// <summary>
        /// Forwards the message to the caller-supplied callback; with no callback set, the message
        /// is dropped.
        /// </summary>
        private void ShowStatusText(string message, en_state state)
        {
            if (onDelegateRecState != null)
            {
                onDelegateRecState(message, state);
            }
        }

        /// <summary>
        /// Only the two datetime columns are checked. An empty value is let through here because
        /// CheckValid catches empty cells before a write. A value that does not match puts a
        /// message naming the column on the row and cancels validation, which keeps the user in the
        /// cell. For example, "FFFF-FF-FF FF 08:00:00" matches, while "08:00" does not.
        /// </summary>
        private void gv_DemandManagementPeriodDefinition_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (gv_DemandManagementPeriodDefinition.Rows[e.RowIndex].IsNewRow)
            {
                return;
            }
            int index = e.ColumnIndex;
            if (index == 1 || index == 2)
            {
                if (!String.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    // Each field accepts digits or f/F, except the week field, which accepts only
                    // the digits 0 to 7 or f/F. Only lengths are checked, not values, so a month
                    // of 99 passes this test.
                    if (!Regex.IsMatch(e.FormattedValue.ToString(), @"^((?<year>[0-9fF]{4})-(?<month>[0-9fF]{1,2})-(?<day>[0-9fF]{1,2}) (?<week>[0-7fF]{1,2}) (?<hour>[0-9fF]{1,2}):(?<minute>[0-9fF]{1,2}):(?<second>[0-9fF]{1,2}))$"))
                    {
                        gv_DemandManagementPeriodDefinition.Rows[e.RowIndex].ErrorText = "Please check " + gv_DemandManagementPeriodDefinition.Columns[e.ColumnIndex].HeaderText;
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs each time a cell enters edit mode. Only text editing controls are handled, so the
        /// period type combo box is not filtered. Selecting all the text lets typing replace the
        /// old value.
        /// </summary>
        private void gv_DemandManagementPeriodDefinition_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //e的Control属性为要求编辑的文本框控件
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                //将编辑控件转化为文本框
                CellEdit = (DataGridViewTextBoxEditingControl)e.Control;
                //将该文本框中所有文字选中。
                CellEdit.SelectAll();
                // Hooks the key filter to the editing control; the handler reads the grid's
                // current column to decide which rule applies.
                CellEdit.KeyPress += new KeyPressEventHandler(CellEdit_KeyPress);
            }
        }

        /// <summary>
        /// Chooses a key filter based on the column of the current cell. Columns 0 and 4 use the
        /// unsigned number check, and the percentage in column 3 uses the signed check. The
        /// datetime columns accept only digits, '-', ':', space, backspace (code 8) and f/F.
        /// Rejected keys are marked handled so they never reach the text box.
        /// </summary>
        private void CellEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            System.Drawing.Point p = gv_DemandManagementPeriodDefinition.CurrentCellAddress;
            switch (p.X)
            {
                case 0:
                case 4:
                    Global.CheckNumber(sender, e);
                    break;
                case 3:
                    Global.CheckSignedNumber(sender, e);
                    break;
                case 1:
                case 2:
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != ':' && e.KeyChar != ' ' && e.KeyChar != 8 && e.KeyChar != 'f' && e.KeyChar != 'F')
                    {
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Clears the row error set by CellValidating once a cell in the row passes validation, for
        /// example after the user corrects a datetime.
        /// </summary>
        private void gv_DemandManagementPeriodDefinition_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            gv_DemandManagementPeriodDefinition.Rows[e.RowIndex].ErrorText = null;
        }
    }
}
